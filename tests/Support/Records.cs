using System.Collections.Generic;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Trans;
using Xunit;

namespace DrawingManagement.Tests.Support
{
    /// <summary>
    /// What the server holds of records, asked as the file commands and the numbering screen ask it.
    /// </summary>
    public static class Records
    {
        /// <summary>The server's current information of records (GetCurrentRecordInfoAPI, the commands' own first call).</summary>
        public static Dictionary<string, DmsRecordFile> Info(params string[] recordIds)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Tests"))
            {
                req.WebAPI = CustomWebAPI.GetCurrentRecordInfoAPI;
                req.ProcId = ProcDefine.IK0011;
                req.SetParams("RecordIds", recordIds);
                req.SetParams("CheckRealFlg", "1");
                Assert.True(req.DoPostAsync().Result);
                return req.DeserializeObject<List<DmsRecordFile>>("RecordsInfo").ToDictionary(r => r.RECORD_ID);
            }
        }
    }
}
