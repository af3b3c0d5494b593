namespace Ox.InternalConstants.ProxyApplicationService
{
    //These enums are subject to be serialized and are version sensitive
    [System.Serializable]
    public enum ProxyContextType
    {
        //The target must respond the WSDLs on the production URLs
        Prod = 0,

        //The target must respond the WSDLs on the sandbox URLs
        SandBox = 1,

        //The WSDLs will be looked up on the URLs passed to the methods (Configure and QuickConfigure) that are starting
        //the application
        Url = 2,

        //The target must respond the WSDLs on the test URLs
        Test = 3
    }
}
