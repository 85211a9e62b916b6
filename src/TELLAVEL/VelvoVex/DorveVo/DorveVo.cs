/*
 * Wraps one OTA connection, from the COM library TDAPIOLELib, to an HPQC server. It logs in with
 * the host, port, user and password held in Credentials, and lets a caller pick a domain and
 * project. It fills WinForms tree views with test set folders, test folders, test sets and tests
 * one level at a time. It creates folders, tests and test sets at FolderPath under the name in
 * NewName, as chosen by Option. It records a test log's status and times, and a new run, against
 * the test set and test named by LinkedTestSetPath and LinkedTestPath. Connect, then
 * ConnectProject, must run before any tree or item method. Most failures are logged and come back
 * as a message or an error-code name, with an empty string meaning success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using Automation.Common;
using System.Threading;
using Automation.Core.CommonFiles.TestLog;
using System.ComponentModel;
using Licensing;

namespace TELLAVEL.VelvoVex.DorveVo
{
    /// <summary>
    /// The static constructor validates against this provider through LicenseManager.Validate,
    /// which throws when validation fails, so a failed check stops the type from being initialized
    /// at all.
    /// </summary>
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    public class DorveVo : IVelvoVex
    {
        #region Constants

        /// <summary>
        /// Public message texts for callers. Within this class, only the create-failure texts, the
        /// overwrite questions, ErrMsgSelectTestHPQC and ErrMsgTestFolderNotFound are shown, and
        /// they are passed to MessageBox exactly as written here, angle-bracket placeholders
        /// included.
        /// </summary>
        public const string ErrMsgClientNotFound = "Unable to locate HPQC Client. Please install the client first in order to use this functionality.";
        public const string ErrMsgTestSetLink = "The run suite '<Run Suite>' has been linked to test set '<Test Set>' successfully.";
        public const string ErrMsgTestLink = "The test '<Test>' has been linked to test '<Test Case>' successfully.";
        public const string ErrMsgTestSetLinkNot = "Unable to link run suite '<Test Set>'.";
        public const string ErrMsgTestLinkNot = "Unable to link test '<Test Case>'.";
        public const string ErrMsgParentFolderNotFound = "Parent folder '<Parent Folder>' not found on HPQC.";
        public const string ErrMsgTestFolderNotFound = "Test folder '<TestFolder>' not found on HPQC.";
        public const string ErrMsgTestSetFolderNotFound = "Test Set folder '<TestsetFolder>' not found on HPQC.";
        public const string ErrMsgTestSetNotFound = "Test Set '<TestSet>' not found on HPQC.";
        public const string ErrMsgTestNotFound = "Test '<Test>' not found on HPQC.";
        public const string ErrMsgTestInTestSetNotFound = "Test '<Test>' not found under Test Set '<TestSet>' on HPQC.";
        public const string ErrMsgUnableToCreateFolder = "Unable to create new folder on HPQC. ";
        public const string ErrMsgUnableToCreateTestSet = "Unable to create new test set on HPQC. ";
        public const string ErrMsgUnableToCreateTest = "Unable to create new test on HPQC. ";
        public const string ErrMsgSelectTestSet = "Please select a test set.";
        public const string ErrMsgSelectTest = "Please select a test.";
        public const string ErrMsgTestIsNotLinked = "Test '<Test>' is not linked to test.";
        public const string ErrMsgTestSetIsNotLinked = "Run suite is not linked to test set.";
        public const string ErrMsgHPQCEnterHost = "Please enter hostname.";
        public const string ErrMsgHPQCEnterPort = "Please enter port.";
        public const string ErrMsgHPQCEnterUsername = "Please enter username.";
        public const string ErrMsgAccountTestSuccessfully = "Account settings have been verified successfully.";
        public const string ErrMsgAccountTestUnSuccessfully = "Invalid account settings. Please check the settings and try again.";
        public const string ErrMsgHPQCUnableToCreateRun = "Unable to create Run for test '<Test>' on HPQC.";
        public const string ErrMsgHPQCFolderxists = "Folder with same name already exists on HPQC. Overwrite?";
        public const string ErrMsgHPQCTestExists = "Test with same name already exists on HPQC. Overwrite?";
        public const string ErrMsgSelectTestHPQC = "Please select a test from HPQC tree.";
        public const string ErrMsgSelectTestFromTestList = "Please select a test from unlinked Tests.";
        public const string ErrMsgHPQCTestSetExists = "Test Set with same name already exists on HPQC. Overwrite?";

        #endregion

        #region Events

        public static event HPQCEnableDelegate EnableHPQC;

        #endregion

        #region Variables

        /// <summary>
        /// The one connection shared by every instance method. It stays null when the constructor
        /// cannot create the COM object. Methods that test it for null return an error-code name,
        /// or nothing, instead of calling it.
        /// </summary>
        TDAPIOLELib.TDConnectionClass QCCont;
        /// <summary>
        /// Filled by Connect from Credentials. A missing key leaves the field null. qcHost and user
        /// are also written into run records and new tests, so they reflect the last Connect call.
        /// </summary>
        string qcHost;
        string port;
        string user;
        string password;

        /// <summary>
        /// Backslash-separated path whose last segment names a test set. UpdateTestSetNode and
        /// AddTestToTestSet split off that segment and write the parent part back, for example
        /// "Root\Release\Smoke" becomes "Smoke" plus "Root\Release". The path must therefore be set
        /// again before each such call.
        /// </summary>
        string LinkedTestSetFullPath;
        /// <summary>
        /// Same form and treatment as LinkedTestSetFullPath, but the last segment names a test
        /// under the test plan tree.
        /// </summary>
        string LinkedTestFullPath;
        /// <summary>
        /// Target folder path and item name read by the AddNew methods. SelectedOption must hold
        /// the name of an Options member for CreateNewItem to parse; it is not initialised, so it
        /// starts null.
        /// </summary>
        string FolderFullPath;
        string NewItemName;
        string SelectedOption;

        /// <summary>
        /// Keys are the names of QCCredentials members, produced with ToString, so a caller must
        /// add entries under exactly those names for Connect to find them.
        /// </summary>
        Dictionary<string, string> _credentials;

        #endregion

        #region Properties

        public Dictionary<string, string> Credentials
        {
            get { return _credentials; }
            set { _credentials = value; }
        }

        /// <summary>
        /// Read and rewritten by UpdateTestSetNode and AddTestToTestSet. After one of those calls,
        /// the getter returns only the parent folder part.
        /// </summary>
        public string LinkedTestSetPath
        {
            get { return LinkedTestSetFullPath; }
            set { LinkedTestSetFullPath = value; }
        }

        public string LinkedTestPath
        {
            get { return LinkedTestFullPath; }
            set { LinkedTestFullPath = value; }
        }

        public string FolderPath
        {
            get { return FolderFullPath; }
            set { FolderFullPath = value; }
        }

        public string NewName
        {
            get { return NewItemName; }
            set { NewItemName = value; }
        }

        /// <summary>
        /// Holds an Options member name such as the text "NewTest". Enum.Parse in CreateNewItem is
        /// case-sensitive, so other spellings fail there.
        /// </summary>
        public string Option
        {
            get { return SelectedOption; }
            set { SelectedOption = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once before the first use of the type, so every instance is created only after a
        /// successful license check.
        /// </summary>
        static DorveVo()
        {
            LicenseManager.Validate(typeof(DorveVo));
        }

        /// <summary>
        /// Starts every credential and path field as an empty string so that the Substring and
        /// Equals calls made later do not start from null. SelectedOption is left null.
        /// </summary>
        public DorveVo()
        {
            qcHost = String.Empty;
            port = String.Empty;
            user = String.Empty;
            password = String.Empty;
            LinkedTestSetFullPath = String.Empty;
            LinkedTestFullPath = String.Empty;
            FolderFullPath = String.Empty;
            NewItemName = String.Empty;
            Credentials = new Dictionary<string, string>();

            // The COM class must be registered on the machine. If creation throws, the failure is
            // only logged and QCCont stays null for the life of this instance.
            try
            {
                QCCont = new TDAPIOLELib.TDConnectionClass();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create Quality Center connection.", String.Empty, ex);
            }

            // FrmHPQCTrapper.StopUpdate is reached through the type name, so it is a static event.
            // It keeps a reference to this instance and calls Disconnect on the shared QCCont
            // whenever it fires.
            FrmHPQCTrapper.StopUpdate += new FrmHPQCTrapper.HPQCCommunicationDelegate(Disconnect);

        }

        #endregion

        #region Connectivity

        /// <summary>
        /// Reads the credentials, opens the server connection, and logs in only when the connection
        /// reports Connected. The return value is empty when host, port and user were all found.
        /// Otherwise it is the resource text of the last one that was missing, because each miss
        /// overwrites temp. A missing password is not reported. The connection is still attempted
        /// with whatever values were found. An exception is logged and its message returned.
        /// </summary>
        public string Connect()
        {
            try
            {
                //Get Credentials
                string temp = String.Empty;
                if (!Credentials.TryGetValue(QCCredentials.qcHost.ToString(), out qcHost))
                    temp = AutomationDataBlockResources.GetString(200014);
                if (!Credentials.TryGetValue(QCCredentials.qcPort.ToString(), out port))
                    temp = AutomationDataBlockResources.GetString(200015);
                if (!Credentials.TryGetValue(QCCredentials.qcUser.ToString(), out user))
                    temp = AutomationDataBlockResources.GetString(200016);
                Credentials.TryGetValue(QCCredentials.qcPassword.ToString(), out password);

                // The server address is built from three resource texts placed around the host and
                // port values, so its exact form depends on those resources.
                string applicationName = AutomationDataBlockResources.GetString(200017) +
                    qcHost + AutomationDataBlockResources.GetString(200018) + port +
                    AutomationDataBlockResources.GetString(200019);

                // Initialize a connection to the TD server
                Thread.Sleep(100);
                QCCont.InitConnectionEx(applicationName);

                // Connect to a TD project
                Thread.Sleep(100);
                // Login runs only after InitConnectionEx has left the connection in the Connected
                // state. If it has not, the method still returns temp, which may be empty.
                if (QCCont != null && QCCont.Connected)
                    QCCont.Login(user, password);

                return temp;

            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to establish connection to HPQC.", String.Empty, exp);
                return exp.Message;
            }
        }

        /// <summary>
        /// Selects a domain and project on the already logged-in connection. Any project that is
        /// open is disconnected first, so a switch always starts from no open project. Returns an
        /// empty string on success, or the name of TDAPIERR_NOT_CONNECTED when QCCont is null.
        /// </summary>
        public string ConnectProject(string domain, string project)
        {
            try
            {
                if (QCCont != null)
                {
                    Thread.Sleep(100);
                    if (QCCont.ProjectConnected)
                        QCCont.DisconnectProject();

                    Thread.Sleep(100);
                    QCCont.Connect(domain, project);
                    return String.Empty;
                }
                else
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_NOT_CONNECTED.ToString();
            }
            catch (Exception ex)
            {
                QCCont.Connect(domain, project);
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to connect to project '" + project + "' on domain '" + domain + "'.", String.Empty, ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Closes the server connection. When QCCont is null, the call throws and the exception
        /// message is returned, so the caller sees text instead of an empty string.
        /// </summary>
        public string Disconnect()
        {
            try
            {
                Thread.Sleep(100);
                QCCont.Disconnect();

                return String.Empty;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to disconnect connection to HPQC.", String.Empty, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Checks host, port and user by running a full Connect, which logs in on the shared
        /// QCCont. The connection stays open afterwards.
        /// </summary>
        public string ValidateHPQCSettings()
        {
            try
            {
                return Connect();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to validate HPQC settings -- connect to test repository.", String.Empty, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Stops at the first non-empty result. A missing credential from Connect is reported
        /// before any project is tried, and only a clean Connect goes on to ConnectProject.
        /// </summary>
        public string ValidateHPQCSettings(string domain, string project)
        {
            try
            {
                string result = Connect();

                if (!String.IsNullOrEmpty(result))
                    return result;

                return ConnectProject(domain, project);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to validate HPQC settings -- connect to domain and project.", String.Empty, ex);
                return ex.Message;
            }
        }

        #endregion

        #region API Wrapper Methods

        /// <summary>
        /// Records one execution against a test inside a test set. The steps are: split the linked
        /// paths into folder and name; find the test set folder, the test folder, the test set and
        /// the test; find the test set's instance of that test, or create one; write its status and
        /// execution date and post it; then add a run through AddTestRun. A failed lookup returns
        /// the name of a TDAPIOLELib error code, and any exception returns its message.
        /// </summary>
        private string UpdateTestSetNode(string qcStatus, string startTime, string endTime)
        {
            string result = String.Empty;

            try
            {
                // DoEvents lets the WinForms message queue run between the slow COM calls, so
                // window events can be handled in the middle of this method.
                System.Windows.Forms.Application.DoEvents();
                // With no backslash, LastIndexOf gives -1, so the name becomes the whole string.
                // Substring(0, -1) on the next lines then throws, and the catch returns the
                // message. Both properties are shortened before any connection check, even when
                // the method returns early.
                string _linkedTestSetPath = LinkedTestSetPath.Substring(LinkedTestSetPath.LastIndexOf(@"\") + 1);
                string _linkedTestPath = LinkedTestPath.Substring(LinkedTestPath.LastIndexOf(@"\") + 1);
                LinkedTestSetPath = LinkedTestSetPath.Substring(0, LinkedTestSetPath.LastIndexOf(@"\"));
                LinkedTestPath = LinkedTestPath.Substring(0, LinkedTestPath.LastIndexOf(@"\"));


                if (QCCont == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_NO_CONNECTION.ToString();


                TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                if (treeMgr == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_OTA_CMD_FAILED.ToString();

                TDAPIOLELib.TestSetFactory tsFactory = (TDAPIOLELib.TestSetFactory)QCCont.TestSetFactory;
                if (tsFactory == null)
                    return ((TDAPIOLELib.tagTDAPI_ERRORCODES)1380).ToString();

                TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                if (tsTreeMgr == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_OTA_CMD_FAILED.ToString();

                // The tree managers look paths up with a trailing backslash, so one is added to
                // the parent part, for example "Root\Release" becomes "Root\Release\".
                TDAPIOLELib.TestSetFolder test_set_folder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(LinkedTestSetPath + @"\");
                if (test_set_folder == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_NODE_DOES_NOT_EXIST.ToString();

                /*
                 * Locate the test object in the tree
                 */
                TDAPIOLELib.SubjectNode test_folder = (TDAPIOLELib.SubjectNode)treeMgr.get_NodeByPath(LinkedTestPath + @"\");

                if (test_folder == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_UNKNOWN_TREE_MANAGER_TYPE.ToString();

                // Find the test sets in the test set folder
                TDAPIOLELib.List tests = test_set_folder.FindTestSets(_linkedTestSetPath);

                if (tests == null)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_CMD_FAILED.ToString();


                System.Windows.Forms.Application.DoEvents();
                int index;
                // index is the position of the test set with this exact name in the list.
                if (IsResourceExists(tests, _linkedTestSetPath, out index) == false)
                    return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_CMD_FAILED.ToString();

                // The third argument is not used by FindTestByName. The match is an exact,
                // case-sensitive name equality inside test_folder.
                TDAPIOLELib.Test test = FindTestByName(_linkedTestPath, test_folder, @"\");
                if (test == null)
                    return ((TDAPIOLELib.tagTDAPI_ERRORCODES)1380).ToString();

                // OTA lists are 1-based, as the position in index is.
                TDAPIOLELib.TestSet tsSelected = (TDAPIOLELib.TestSet)tests[index];
                TDAPIOLELib.TSTestFactory tsTestFactory = (TDAPIOLELib.TSTestFactory)tsSelected.TSTestFactory;
                TDAPIOLELib.TDFilter filter = (TDAPIOLELib.TDFilter)tsTestFactory.Filter;
                // Filtering on test_id keeps only this test set's instances of the found test, so
                // a test that already sits in the set is updated rather than added twice.
                filter.set_Filter("test_id", test.ID.ToString());

                TDAPIOLELib.List tsTestList = tsTestFactory.NewList(filter.Text);
                System.Windows.Forms.Application.DoEvents();

                TDAPIOLELib.TSTest tsTest = null;

                // An empty list means the test is not yet in the set, so a new instance is added
                // and tied to the test through TS_TEST_ID. A null list goes to the else branch,
                // where indexing throws and the catch returns the message.
                if (tsTestList != null && tsTestList.Count <= 0)
                {
                    tsTest = (TDAPIOLELib.TSTest)tsTestFactory.AddItem(System.DBNull.Value);
                    tsTest.set_Field("TS_TEST_ID", test.ID);
                }
                else//if test record already found
                    tsTest = (TDAPIOLELib.TSTest)tsTestList[1];

                System.Windows.Forms.Application.DoEvents();
                // qcStatus is the status text read from the log file and is written unchanged, so
                // it has to be a status value the server accepts.
                tsTest.Status = qcStatus;
                tsTest.set_Field("TS_EXEC_STATUS", qcStatus);
                tsTest.set_Field("TS_EXEC_DATE", startTime);

                // The instance is posted before the run is added, so a new instance exists on the
                // server by the time AddTestRun creates a run under it.
                tsTest.Post();

                System.Windows.Forms.Application.DoEvents();
                result = AddTestRun(tsTest, _linkedTestPath, qcStatus, startTime, endTime);
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to update test set node on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Adds one run under the given test instance and returns an empty string, or the message
        /// of any exception. The run takes the same status as the instance, a name made from the
        /// current local time, a duration in seconds, the start time, and the host and user from
        /// the last Connect.
        /// </summary>
        private string AddTestRun(TDAPIOLELib.TSTest tsTest, string testName, string qcStatus, string startTime, string endTime)
        {
            string result = string.Empty;

            try
            {
                System.Windows.Forms.Application.DoEvents();
                TDAPIOLELib.RunFactory runFactory = (TDAPIOLELib.RunFactory)tsTest.RunFactory;

                TDAPIOLELib.Run run = (TDAPIOLELib.Run)runFactory.AddItem(testName);

                run.Status = qcStatus;
                // For example, a run created at 14:05 on the third day of the third month is named
                // "Run0303_14_05". Runs created within the same minute get the same name.
                run.Name = "Run" + DateTime.Now.ToString("MMdd_HH_mm");

                // Both times are parsed with the current culture. For example, a start of 10:00:00
                // and an end of 10:02:30 give 150. The int cast drops fractions of a second, an
                // end earlier than the start gives a negative value, and an unparseable time
                // throws, which ends in the catch.
                run.set_Field("RN_DURATION", (int)(DateTime.Parse(endTime) - DateTime.Parse(startTime)).TotalSeconds);
                run.set_Field("RN_EXECUTION_DATE", startTime);

                run.set_Field("RN_HOST", qcHost);
                run.set_Field("RN_TESTER_NAME", user);
                run.Post();
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to add run information on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Reads the status and times from a test log file and records them against the linked test
        /// set and test. It returns an empty string on success and an error text otherwise. The log
        /// file is closed either way.
        /// </summary>
        public string UpdateTestRunLog(string TestReportFilename)
        {
            string temp = string.Empty;
            TestLogFile testLog = null;

            try
            {
                System.Windows.Forms.Application.DoEvents();
                // The log file named by the caller supplies the status, start time and end time
                // through its Properties, and these are passed straight to UpdateTestSetNode.
                testLog = new TestLogFile(TestReportFilename);
                System.Windows.Forms.Application.DoEvents();

                temp = UpdateTestSetNode(testLog.Properties.Status, testLog.Properties.StartTime, testLog.Properties.EndTime);
                System.Windows.Forms.Application.DoEvents();

            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to update test run log on HPQC.", String.Empty, exp);
                temp = exp.Message;
            }
            finally
            {
                // testLog stays null when the constructor throws, so this check keeps Close from
                // being called on a file that never opened.
                if (testLog != null)
                    testLog.Close();
            }

            return temp;
        }

        /// <summary>
        /// Static and separate from any instance. It builds its own connection from the given
        /// values and does not touch QCCont or Credentials. For example, host "alm" and port "8080"
        /// give the address "qctd:/alm:8080/qcbin". An empty return means that InitConnectionEx,
        /// Login and Logout all completed. Otherwise the result is a fixed message when the COM
        /// object cannot be created, or the exception message.
        /// </summary>
        public static string TestAccountSettings(string qcHost, string port, string user, string password)
        {
            try
            {
                TDAPIOLELib.TDConnectionClass QCConnection;
                try
                {
                    // Initialize a connection to the TD server
                    QCConnection = new TDAPIOLELib.TDConnectionClass();
                }
                catch (Exception)
                {
                    return "Unable to create Quality Center connection object. Please ensure the Quality Center client is installed on the machine you are running the test.";
                }

                string applicationName = "qctd" +
                    ":/" + qcHost + ":" + port +
                    "/qcbin";

                QCConnection.InitConnectionEx(applicationName);

                Thread.Sleep(100);
                // Login is called without checking Connected, so a failed connection shows up as
                // an exception from Login and its message is returned.
                QCConnection.Login(user, password);

                Thread.Sleep(100);
                // The session is logged out; the connection object is then dropped and collected.
                QCConnection.Logout();
                QCConnection = null;
                GC.Collect();

                return string.Empty;
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to test account settings for HPQC.", String.Empty, e);
                return e.Message;
            }
        }

        /// <summary>
        /// Searches one test folder and returns the first test whose name equals testname exactly
        /// and case-sensitively. It returns null when there is no match, when FindTests gives null,
        /// or on any exception, including a null folder, which is logged.
        /// </summary>
        private TDAPIOLELib.Test FindTestByName(string testname, TDAPIOLELib.SubjectNode folder, string testPath = @"\")
        {
            TDAPIOLELib.List testList;

            try
            {
                TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)(QCCont.TreeManager);
                testList = folder.FindTests(testname);

                if (testList != null)
                {
                    foreach (TDAPIOLELib.Test myTest in testList)
                    {
                        if (myTest.Name == testname)
                            return myTest;
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to find test by name.", String.Empty, exp);
                return null;
            }
        }

        /// <summary>
        /// Returns true on the first test set with an exactly equal, case-sensitive name, with the
        /// 1-based position of that match in the out value.
        /// </summary>
        private bool IsResourceExists(TDAPIOLELib.List list, string selectedTestset, out int index)
        {
            // index counts every item visited, so on a match it is the 1-based list position the
            // callers index with. On no match it ends equal to the item count.
            index = 0;
            try
            {
                // The foreach casts every item to TestSet. An item of any other type throws, and
                // the catch turns that into false.
                foreach (TDAPIOLELib.TestSet myTestSet in list)
                {
                    index = index + 1;
                    if
                    (myTestSet.Name.Equals(selectedTestset))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed verify object exists at the specified path.", String.Empty, exp);
                return false;
            }

        }

        /// <summary>
        /// Maps an HPQCStatus to a server status text, for example Disabled gives "Blocked". Any
        /// value without a case of its own gives "No Run".
        /// </summary>
        private string GetStatus(HPQCStatus status)
        {
            string temp = string.Empty;
            switch (status)
            {
                case HPQCStatus.Pass:
                    temp = "Passed";
                    break;
                case HPQCStatus.Fail:
                    temp = "Failed";
                    break;
                case HPQCStatus.NotRun:
                    temp = "Not Completed";
                    break;
                case HPQCStatus.Disabled:
                    temp = "Blocked";
                    break;
                default:
                    temp = "No Run";
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Returns the last root subject node whose text is "Subject". Any exception, including a
        /// failed cast of the root list, is logged and gives null.
        /// </summary>
        private TDAPIOLELib.ISubjectNode GetModuleNode(string module)
        {
            try
            {
                TDAPIOLELib.ITreeManager trMgr = (TDAPIOLELib.ITreeManager)QCCont.TreeManager;
                TDAPIOLELib.IList rootNodeList = trMgr.get_RootList((short)TDAPIOLELib.TDTreeNodeType.TDT_SUBJECT);
                String moduleName = rootNodeList[2].ToString();
                TDAPIOLELib.ISubjectNode moduleRoot = (TDAPIOLELib.ISubjectNode)trMgr.get_RootList((short)TDAPIOLELib.TDTreeNodeType.TDT_SUBJECT);
                foreach (var moduleNode in rootNodeList)
                {
                    if (moduleNode.ToString() == "Subject")
                        moduleRoot = (TDAPIOLELib.ISubjectNode)moduleNode;
                }
                return moduleRoot;
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to retrieve HPQC module node.", String.Empty, exp);
                return null;
            }
        }

        /// <summary>
        /// Returns the domains visible to the logged-in user, in server order. It returns null when
        /// QCCont is null, not connected or not logged in, and also on any exception. A caller must
        /// therefore tell null, meaning unavailable, apart from an empty list, meaning no domains.
        /// </summary>
        public List<string> GetDomainList()
        {
            try
            {
                if (QCCont != null && QCCont.Connected && QCCont.LoggedIn)
                {
                    List<string> lstTemp = new List<string>(QCCont.VisibleDomains.Count);

                    foreach (string obj in QCCont.VisibleDomains)
                        lstTemp.Add(obj);
                    return lstTemp;
                }

                return null;
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to get HPQC domain list.", String.Empty, exp);
                return null;
            }
        }

        /// <summary>
        /// Same contract as GetDomainList, for the projects visible in one domain. It needs a login
        /// but not a connected project.
        /// </summary>
        public List<string> GetProjectList(string domain)
        {
            try
            {
                if (QCCont != null && QCCont.Connected && QCCont.LoggedIn)
                {
                    List<string> lstTemp = new List<string>();

                    foreach (string obj in QCCont.get_VisibleProjects((domain)))
                        lstTemp.Add(obj);
                    return lstTemp;
                }

                return null;
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to get HPQC project list.", String.Empty, exp);
                return null;
            }
        }

        /// <summary>
        /// Makes sure the linked test is part of the linked test set, without recording any result.
        /// A new instance starts as "No Run", and an existing one is posted unchanged. When QCCont
        /// is null or not connected, or the test is not found, nothing is done and an empty string
        /// is still returned. A failed folder or set lookup returns an error-code name.
        /// </summary>
        public string AddTestToTestSet()
        {
            try
            {
                // Splits and shortens the linked paths exactly as UpdateTestSetNode does, so both
                // properties must hold full paths again before either method runs a second time.
                string _linkedTestSetPath = LinkedTestSetPath.Substring(LinkedTestSetPath.LastIndexOf(@"\") + 1);
                string _linkedTestPath = LinkedTestPath.Substring(LinkedTestPath.LastIndexOf(@"\") + 1);
                LinkedTestSetPath = LinkedTestSetPath.Substring(0, LinkedTestSetPath.LastIndexOf(@"\"));
                LinkedTestPath = LinkedTestPath.Substring(0, LinkedTestPath.LastIndexOf(@"\"));

                if (QCCont != null && QCCont.Connected)
                {
                    TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                    TDAPIOLELib.TestFactory testFactory = (TDAPIOLELib.TestFactory)QCCont.TestFactory;
                    TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;

                    TDAPIOLELib.TestSetFolder tsFolder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(LinkedTestSetPath + @"\");

                    if (tsFolder == null)
                        return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_NODE_DOES_NOT_EXIST.ToString();

                    /* * Locate a test set and test in the tree  */
                    TDAPIOLELib.List tests = tsFolder.FindTestSets(_linkedTestSetPath);

                    if (tests == null)
                        return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_CMD_FAILED.ToString();


                    System.Windows.Forms.Application.DoEvents();
                    // After a match index is the position of the test set with the exact name.
                    int index;

                    if (IsResourceExists(tests, _linkedTestSetPath, out index) == false)
                        return TDAPIOLELib.tagTDAPI_ERRORCODES.TDAPIERR_CMD_FAILED.ToString();

                    TDAPIOLELib.TestSet tsSelected;

                    if (index > 0)
                        tsSelected = (TDAPIOLELib.TestSet)tests[index];
                    else
                        tsSelected = (TDAPIOLELib.TestSet)tests[1];

                    // A folder path that does not resolve gives a null test_folder. FindTestByName
                    // then logs the failure and returns null, and the method ends with an empty
                    // string.
                    TDAPIOLELib.SubjectNode test_folder = (TDAPIOLELib.SubjectNode)treeMgr.get_NodeByPath(LinkedTestPath + @"\");
                    TDAPIOLELib.Test test = FindTestByName(_linkedTestPath, test_folder, String.Empty);

                    if (test != null)
                    {
                        TDAPIOLELib.TSTestFactory tsTestFactory = (TDAPIOLELib.TSTestFactory)tsSelected.TSTestFactory;
                        TDAPIOLELib.TDFilter filter = (TDAPIOLELib.TDFilter)tsTestFactory.Filter;

                        filter.set_Filter("test_id", test.ID.ToString());

                        TDAPIOLELib.List tsTestList = tsTestFactory.NewList(filter.Text);

                        TDAPIOLELib.TSTest tsTest = null;


                        // Unlike UpdateTestSetNode, this check does not test for null first. A
                        // null list therefore throws, and the method returns the exception
                        // message.
                        if (tsTestList.Count <= 0)
                        {
                            tsTest = (TDAPIOLELib.TSTest)tsTestFactory.AddItem(System.DBNull.Value);
                            tsTest.set_Field("TS_TEST_ID", test.ID);
                            tsTest.Status = "No Run";
                        }
                        else
                        {
                            tsTest = (TDAPIOLELib.TSTest)tsTestList[1];
                        }


                        tsTest.Post();
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to add test to test set on HPQC.", String.Empty, exp);
                return exp.Message;
            }

            return String.Empty;
        }

        /// <summary>
        /// Adds the root node of the test set tree and only its direct child folders, which keeps
        /// the first load quick. Deeper levels are added later by FillRootFolders and FillTestSets.
        /// The root node's Name is not set, so each call adds another root node to the view. Child
        /// names already present under this root are skipped.
        /// </summary>
        public void FillTestSetsTree(TreeView TestSetsTree)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (QCCont.Connected)
                {
                    TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                    TDAPIOLELib.TestSetFolder SetFolder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.Root;
                    TreeNode rootNode = new TreeNode(SetFolder.Name);
                    TestSetsTree.Nodes.Add(rootNode);
                    TDAPIOLELib.List list = SetFolder.NewList();

                    if (list != null)
                    {
                        foreach (TDAPIOLELib.TestSetFolder myChild in list)
                        {
                            if (rootNode.Nodes.Find(myChild.Name, false).Length == 0)
                            {
                                TreeNode newNode = new TreeNode(myChild.Name);
                                newNode.Name = myChild.Name;
                                // ImageIndex 0 marks a folder and 1 marks a test set or test.
                                // FillRootFolders and FillSubjectFolders rely on this when they
                                // decide whether a node of the same name is a duplicate.
                                newNode.ImageIndex = 0;
                                newNode.SelectedImageIndex = newNode.ImageIndex;
                                rootNode.Nodes.Add(newNode);
                            }
                        }
                    }
                    rootNode.Expand();
                }

            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load test set tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the direct child folders of the test set folder that matches node.FullPath, then
        /// expands the node. FullPath uses the TreeView's path separator, so node names must line
        /// up with the server path, and the separator must be a backslash.
        /// </summary>
        public void FillRootFolders(TreeNode node)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (QCCont.Connected)
                {
                    string fpath = node.FullPath;
                    TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                    TDAPIOLELib.TestSetFolder f;

                    // The comparison ignores case, so "Root" or "ROOT" maps to the tree manager's
                    // Root. Any other path is looked up with a trailing backslash.
                    if (fpath.ToLower().Equals(@"root"))
                        f = (TDAPIOLELib.TestSetFolder)tsTreeMgr.Root;
                    else
                        f = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(fpath + @"\");


                    TDAPIOLELib.List list = f.NewList();

                    if (list != null)
                    {
                        foreach (TDAPIOLELib.TestSetFolder myChild in list)
                        {
                            TreeNode[] nodes = node.Nodes.Find(myChild.Name, false);
                            TreeNode newNode = new TreeNode(myChild.Name);
                            newNode.Name = myChild.Name;
                            newNode.ImageIndex = 0;
                            newNode.SelectedImageIndex = newNode.ImageIndex;

                            // A folder is added when no child has its name. It is also added when
                            // exactly one child has the name and that child is not a folder, such
                            // as a test set of the same name. An existing folder, or two or more
                            // matches, means it is skipped.
                            if (nodes.Length == 0)
                            {
                                node.Nodes.Add(newNode);
                            }
                            else
                            {
                                if (nodes.Length == 1 && nodes[0].ImageIndex != 0)
                                {
                                    node.Nodes.Add(newNode);
                                }
                            }
                        }
                    }
                    node.Expand();
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load root folders on test set tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds every test set in the folder at nodefullpath under node, using the factory's
        /// current filter text. No duplicate check is made, so calling twice for the same node
        /// lists each set twice. The cursor is reset at the end even though this method never sets
        /// the wait cursor.
        /// </summary>
        public void FillTestSets(TreeNode node, string nodefullpath)
        {
            try
            {
                TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                TDAPIOLELib.TestSetFolder f = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(nodefullpath + @"\");
                TDAPIOLELib.TestSetFactory tsFact = (TDAPIOLELib.TestSetFactory)f.TestSetFactory;

                TDAPIOLELib.TDFilter filter = (TDAPIOLELib.TDFilter)tsFact.Filter;

                if (tsFact != null)
                {
                    TDAPIOLELib.List list = tsFact.NewList(filter.Text);

                    if (list != null)
                    {
                        // OTA lists are 1-based, so the loop runs from 1 to Count inclusive.
                        for (int i = 1; i <= list.Count; i++)
                        {
                            TDAPIOLELib.TestSet currSet = list[i] as TDAPIOLELib.TestSet;
                            TreeNode newNode = new TreeNode(currSet.Name);
                            newNode.Name = currSet.Name;
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = newNode.ImageIndex;

                            node.Nodes.Add(newNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load test sets on test set tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the test plan tree in the same way FillTestsTree builds the test set tree,
        /// starting from the subject node at path "\". It returns at once without touching the view
        /// when there is no connection or no login. Each call adds a new root node.
        /// </summary>
        public void FillTestsTree(TreeView TestsTree)
        {
            if (QCCont == null || !QCCont.Connected || !QCCont.LoggedIn)
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (QCCont.Connected)
                {
                    TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                    TDAPIOLELib.List moduleNodeList = treeMgr.get_RootList((short)TDAPIOLELib.TDTreeNodeType.TDT_SUBJECT);

                    String moduleName = moduleNodeList[1].ToString();

                    TDAPIOLELib.SubjectNode root = (TDAPIOLELib.SubjectNode)treeMgr.get_NodeByPath(@"\");

                    if (root != null)
                    {
                        TreeNode rootNode = new TreeNode(root.Name);

                        TestsTree.Nodes.Add(rootNode);
                        TDAPIOLELib.List list = root.NewList();

                        if (list != null)
                        {
                            foreach (TDAPIOLELib.SubjectNode myChild in list)
                            {

                                if ((myChild != null) && rootNode.Nodes.Find(myChild.Name, false).Length == 0)
                                {
                                    TreeNode newNode = new TreeNode(myChild.Name);
                                    newNode.Name = myChild.Name;
                                    newNode.ImageIndex = 0;
                                    newNode.SelectedImageIndex = rootNode.ImageIndex;
                                    rootNode.Nodes.Add(newNode);
                                }
                            }
                        }
                        rootNode.ExpandAll();
                    }
                }

            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load tests tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lazy-loads the direct child folders under a test plan node, using the same duplicate
        /// rule as FillRootFolders. The path is node.FullPath with a trailing backslash. The node
        /// is expanded only when the child list is not null.
        /// </summary>
        public void FillSubjectFolders(TreeNode node)
        {
            if (QCCont == null || !QCCont.Connected || !QCCont.LoggedIn)
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (QCCont.Connected)
                {
                    TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                    TDAPIOLELib.SubjectNode folder = (TDAPIOLELib.SubjectNode)treeMgr.get_NodeByPath(node.FullPath + @"\");

                    if (folder != null)
                    {
                        TDAPIOLELib.List list = folder.NewList();

                        if (list != null)
                        {
                            foreach (TDAPIOLELib.SubjectNode myChild in list)
                            {
                                TreeNode[] nodes = node.Nodes.Find(myChild.Name, false);
                                TreeNode newNode = new TreeNode(myChild.Name);
                                newNode.Name = myChild.Name;
                                newNode.ImageIndex = 0;
                                newNode.SelectedImageIndex = newNode.ImageIndex;

                                if (nodes.Length == 0)
                                {
                                    node.Nodes.Add(newNode);
                                }
                                else
                                {
                                    if (nodes.Length == 1 && nodes[0].ImageIndex != 0)
                                    {
                                        node.Nodes.Add(newNode);
                                    }
                                }
                            }
                            node.Expand();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load sub folders in tests tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds every test in the folder at nodeFullPath as an ImageIndex 1 node. An empty filter
        /// string asks the folder's factory for all of its tests. No duplicate check is made, and a
        /// path that does not resolve throws a null reference that is caught and logged.
        /// </summary>
        public void FillTests(TreeNode node, string nodeFullPath)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TDAPIOLELib.TreeManager treeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                TDAPIOLELib.SubjectNode folder = (TDAPIOLELib.SubjectNode)treeMgr.get_NodeByPath(nodeFullPath + @"\");
                TDAPIOLELib.TestFactory testFactory = (TDAPIOLELib.TestFactory)folder.TestFactory;

                TDAPIOLELib.List list = testFactory.NewList("");
                if (list != null)
                {
                    foreach (TDAPIOLELib.Test myChild in list)
                    {
                        TreeNode newNode = new TreeNode(myChild.Name);
                        newNode.Name = myChild.Name;
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = newNode.ImageIndex;

                        node.Nodes.Add(newNode);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to load tests on tests tree view from HPQC.", String.Empty, exp);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Parses Option and runs the matching AddNew method. When that method returns an error, a
        /// fixed failure box is shown and the error text is still returned to the caller. A null
        /// Option or an unknown name throws in Enum.Parse, is logged, and returns the message with
        /// no box. Because of the message boxes, this must be called where UI can be shown.
        /// </summary>
        public string CreateNewItem()
        {
            string result = String.Empty;

            try
            {
                switch ((Options)Enum.Parse(typeof(Options), Option))
                {
                    case Options.NewTestFolder:
                        result = AddNewTestFolder();
                        if (!String.IsNullOrEmpty(result))
                            MessageBox.Show(ErrMsgUnableToCreateFolder, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case Options.NewTestSetFolder:
                        result = AddNewTestSetFolder();
                        if (!String.IsNullOrEmpty(result))
                            MessageBox.Show(ErrMsgUnableToCreateFolder, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case Options.NewTest:
                        result = AddNewTest();
                        if (!String.IsNullOrEmpty(result))
                            MessageBox.Show(ErrMsgUnableToCreateTest, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case Options.NewTestSet:
                        result = AddNewTestSet();
                        if (!String.IsNullOrEmpty(result))
                            MessageBox.Show(ErrMsgUnableToCreateTestSet, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create new item on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Creates the folder NewName under the test plan folder at FolderPath. FolderPath is used
        /// exactly as given, with no trailing backslash added. An existing folder of that name is
        /// replaced only after the user answers Yes, and No changes nothing. An empty string is
        /// also returned when the connection is down or the parent is not found.
        /// </summary>
        public string AddNewTestFolder()
        {
            string result = String.Empty;

            try
            {
                if (QCCont.Connected)
                {
                    TDAPIOLELib.TreeManager tdTreeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                    TDAPIOLELib.SubjectNode tsSelectedFolder = (TDAPIOLELib.SubjectNode)tdTreeMgr.get_NodeByPath(FolderPath);

                    if (tsSelectedFolder != null)
                    {
                        TDAPIOLELib.SubjectNode tsExistingFolder = null;

                        try
                        {
                            // Any exception from FindChildNode is swallowed, so a lookup failure
                            // of any kind counts as "no existing folder" and the new folder is
                            // added straight away.
                            tsExistingFolder = (TDAPIOLELib.SubjectNode)tsSelectedFolder.FindChildNode(NewName);
                        }
                        catch { }

                        if (tsExistingFolder != null)
                        {
                            DialogResult isLink = MessageBox.Show(ErrMsgHPQCFolderxists, Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (isLink.Equals(DialogResult.Yes))
                            {
                                // The old folder is removed before the new one is added, so a
                                // failure in AddNode leaves neither folder in place.
                                tsSelectedFolder.RemoveNode(tsExistingFolder);
                                tsSelectedFolder.AddNode(NewName);
                            }
                        }
                        else
                        {
                            tsSelectedFolder.AddNode(NewName);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create new test folder on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Same flow as AddNewTestFolder, but on the test set tree. Here "Root" is matched
        /// case-sensitively, unlike the case-insensitive check in FillRootFolders. Any other path
        /// is looked up as given.
        /// </summary>
        public string AddNewTestSetFolder()
        {
            string result = String.Empty;

            try
            {
                if (QCCont.Connected)
                {
                    TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                    TDAPIOLELib.TestSetFolder tsSelectedFolder = null;
                    if (FolderPath.Equals(@"Root"))
                        tsSelectedFolder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.Root;
                    else
                        tsSelectedFolder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(FolderPath);

                    if (tsSelectedFolder != null)
                    {
                        TDAPIOLELib.TestSetFolder tsExistingFolder = null;

                        try
                        {
                            tsExistingFolder = (TDAPIOLELib.TestSetFolder)tsSelectedFolder.FindChildNode(NewName);
                        }
                        catch { }

                        if (tsExistingFolder != null)
                        {
                            DialogResult isLink = MessageBox.Show(ErrMsgHPQCFolderxists, Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (isLink.Equals(DialogResult.Yes))
                            {
                                tsSelectedFolder.RemoveNode(tsExistingFolder);
                                tsSelectedFolder.AddNode(NewName);
                            }
                        }
                        else
                        {
                            tsSelectedFolder.AddNode(NewName);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create test set folder on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Creates the test set NewName in the test set folder at FolderPath, and asks before
        /// replacing one of the same name. A folder that does not resolve shows
        /// ErrMsgSelectTestHPQC and returns an empty string. When the connection is down, an empty
        /// string is returned with no message.
        /// </summary>
        public string AddNewTestSet()
        {
            string result = String.Empty;

            try
            {
                if (QCCont.Connected)
                {
                    TDAPIOLELib.TestSetTreeManager tsTreeMgr = (TDAPIOLELib.TestSetTreeManager)QCCont.TestSetTreeManager;
                    TDAPIOLELib.TestSetFolder tsSelectedFolder = (TDAPIOLELib.TestSetFolder)tsTreeMgr.get_NodeByPath(FolderPath);

                    if (tsSelectedFolder != null)
                    {
                        TDAPIOLELib.TestSetFactory tsFactory = (TDAPIOLELib.TestSetFactory)tsSelectedFolder.TestSetFactory;

                        TDAPIOLELib.List tsList = tsSelectedFolder.FindTestSets(NewName);

                        TDAPIOLELib.TestSet tsExisting = null;

                        if (tsList != null)
                        {
                            for (int i = 1; i <= tsList.Count; i++)
                            {
                                TDAPIOLELib.TestSet ts = (TDAPIOLELib.TestSet)tsList[i];
                                // Only an exact, case-sensitive name equality counts as an
                                // existing set, so a set whose name merely contains NewName is not
                                // replaced.
                                if (ts.Name.Equals(NewName))
                                {
                                    tsExisting = ts;
                                    break;
                                }
                            }
                        }

                        if (tsExisting != null)
                        {
                            DialogResult isLink = MessageBox.Show(ErrMsgHPQCTestSetExists, Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            // Overwrite replaces the existing test set; answering No leaves
                            // everything as it was.
                            if (isLink.Equals(DialogResult.Yes))
                            {
                                // The existing set is removed before the new one is added and
                                // posted. If a later step fails, the old set is already gone.
                                tsFactory.RemoveItem(tsExisting);
                            }
                            else
                                return result;
                        }

                        // The new set is created through the folder's own factory, which places it
                        // in this folder, and CY_CYCLE repeats its name before Post writes it to
                        // the server.
                        tsExisting = (TDAPIOLELib.TestSet)tsFactory.AddItem(NewName);
                        tsExisting.set_Field("CY_CYCLE", NewName);
                        tsExisting.Post();
                    }
                    else
                    {
                        MessageBox.Show(ErrMsgSelectTestHPQC, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create test set on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        /// <summary>
        /// Creates a manual test named NewName in the test plan folder at FolderPath, and asks
        /// before replacing a test of the same name in that folder. A folder that does not resolve
        /// shows ErrMsgTestFolderNotFound and returns an empty string. Exceptions are logged and
        /// their message returned.
        /// </summary>
        public string AddNewTest()
        {
            string result = String.Empty;

            try
            {
                if (QCCont.Connected)
                {
                    TDAPIOLELib.TreeManager tdTreeMgr = (TDAPIOLELib.TreeManager)QCCont.TreeManager;
                    // Unlike AddNewTestSet, this uses the project-wide factory, so the folder is
                    // assigned through TS_SUBJECT below rather than by the factory.
                    TDAPIOLELib.TestFactory testFactory = (TDAPIOLELib.TestFactory)QCCont.TestFactory;
                    TDAPIOLELib.SubjectNode tsSelectedFolder = (TDAPIOLELib.SubjectNode)tdTreeMgr.get_NodeByPath(FolderPath);

                    if (tsSelectedFolder != null)
                    {
                        // An existing test counts as a duplicate only when its name equals the new
                        // name and its TS_SUBJECT is this folder's NodeID.
                        TDAPIOLELib.List tsList = tsSelectedFolder.FindTests(NewName);

                        TDAPIOLELib.Test tsExisting = null;

                        if (tsList != null)
                        {
                            for (int i = 1; i <= tsList.Count; i++)
                            {
                                TDAPIOLELib.Test test = (TDAPIOLELib.Test)tsList[i];
                                if (test.get_Field("TS_SUBJECT").Equals(tsSelectedFolder.NodeID) && test.Name.Equals(NewName))
                                {
                                    tsExisting = test;
                                    break;
                                }
                            }
                        }

                        if (tsExisting != null)
                        {
                            DialogResult isLink = MessageBox.Show(ErrMsgHPQCTestExists, Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            // As with test sets, answering No leaves everything as it was.
                            if (isLink.Equals(DialogResult.Yes))
                            {
                                // The old test is removed by its ID before the new one is built.
                                // If a later step fails, the old test is already gone.
                                testFactory.RemoveItem(tsExisting.ID);
                            }
                            else
                                return result;
                        }

                        tsExisting = (TDAPIOLELib.Test)testFactory.AddItem(NewName);
                        tsExisting.Name = NewName;
                        tsExisting.Type = "MANUAL";
                        // The test is placed in the folder by NodeID, as the duplicate check
                        // above compares.
                        tsExisting.set_Field("TS_SUBJECT", tsSelectedFolder.NodeID);
                        // Creation time is local time in the form yyyy-MM-dd HH:mm:ss. TS_USER_01
                        // takes the user from the last Connect, which is an empty string if
                        // Connect never ran and null if that key was missing.
                        tsExisting.set_Field("TS_CREATION_DATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        tsExisting.set_Field("TS_USER_01", user);
                        tsExisting.set_Field("TS_USER_02", "Test Team");
                        tsExisting.set_Field("TS_USER_03", "Automation team");
                        // A new test has never run.
                        tsExisting.set_Field("TS_EXEC_DATE", String.Empty);
                        tsExisting.set_Field("TS_EXEC_STATUS", "No Run");

                        tsExisting.Post();
                    }
                    else
                    {
                        MessageBox.Show(ErrMsgTestFolderNotFound, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.HPQCIntegration, Log.LogTypes.Error, "Failed to create test on HPQC.", String.Empty, exp);
                result = exp.Message;
            }

            return result;
        }

        #endregion

    }
}
