namespace TELLAVEL.VelvoVex.DorveVo
{
    public delegate void HPQCEnableDelegate(bool enable);

    /// <summary>The item CreateNewItem creates; DorveVo.Option holds its name.</summary>
    public enum Options { NewTestFolder, NewTestSetFolder, NewTest, NewTestSet }

    /// <summary>The keys of DorveVo.Credentials.</summary>
    public enum QCCredentials { qcHost, qcPort, qcUser, qcPassword }

    public enum HPQCStatus { Pass, Fail, NotRun, Disabled }
}
