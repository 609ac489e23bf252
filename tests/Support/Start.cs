using System;
using System.Data;
using System.IO;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;

namespace DrawingManagement.Tests.Support
{
    /// <summary>
    /// The program's start-up steps before the login (server address, options, labels and messages),
    /// against the running server stand-in.
    /// </summary>
    public static class Start
    {
        /// <summary>The server stand-in the tests run against (test.sh starts it; DM_TEST_SERVER names another).</summary>
        public static string ServerAddress
        {
            get { return Environment.GetEnvironmentVariable("DM_TEST_SERVER") ?? "127.0.0.1:5180"; }
        }

        /// <summary>
        /// The start-up steps, then the login through the server with the user's id as password
        /// (the authentication succeeds; the licence answer stays refused).
        /// </summary>
        public static void Login(string user = "admin")
        {
            Init();
            if (!UserInfo.GetInstance().Authenticate(user, user, "JPN", "Program"))
            {
                throw new InvalidOperationException("the server refused the login of " + user);
            }
        }

        public static void Init(string language = "JPN")
        {
            Properties.Settings.Default.WebAPI_Server = ServerAddress;
            SystemVariable.ApplicationLanguage = language;
            SystemVariable.PrivateDataFileFolder = Path.Combine(Path.GetTempPath(), "dm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(SystemVariable.PrivateDataFileFolder);
            SystemVariable.APIUrl = "http://" + Properties.Settings.Default.WebAPI_Server + "/" + SystemVariable.Context;
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.DOWNLOAD_OPTIONS;
                if (!req.DoPostAsync(false, "").Result)
                {
                    throw new InvalidOperationException("the server stand-in does not answer at " + SystemVariable.APIUrl);
                }
                SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(req.ResJson["labels"].ToString());
                SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(req.ResJson["messages"].ToString());
                SystemTables.Options = JsonConvert.DeserializeObject<DataTable>(req.ResJson["options"].ToString());
                SystemVariable.SystemMode = req.ResJson["systems"][TBM_SYSTEM.SYSTEM_MODE.ToString()].ToString();
                SystemVariable.ManualRecordId = req.ResJson["manualrecordid"].ToString();
                OptionSettings.outSettings();
            }
        }
    }
}
