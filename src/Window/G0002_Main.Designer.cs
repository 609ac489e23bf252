namespace DrawingManagement.Window
{
    /// <summary>
    /// G0002
    /// </summary>
    partial class G0002_Main
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        #endregion

        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuAdd;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSaibanTemp;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuFile;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuOpen;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuOpenPDF;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuPrint;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuProperty;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSaveAs;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuFileUpload;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSendToWork;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuDelFromWork;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSendToCommon;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuDelFromCommon;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuCheckIn;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuCheckOut;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuCheckOutCancel;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuShinsei;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSelfApproval;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuDelete;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuKengen;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuFolder;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSetNotification;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuMailNoticeSetting;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuCsv;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuLink;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuLinkToDown;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuLinkToUp;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSetLink;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuDisp;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSetDisp;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSetDispCom;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuJokyo;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuNoticeList;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuShoninList;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuMailNoticeList;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuProgress;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuMaster;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSaiban;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuMail;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuKeiyakusyoNotice;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuShoninRoute;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuZokuseiMaster;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuUser;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSystem;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuLanguage;

    }
}
