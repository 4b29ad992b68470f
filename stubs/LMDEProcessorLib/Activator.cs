/*
 * Part of the licence COM stand-in. Mono has no COM: Type.GetTypeFromCLSID returns
 * System.__ComObject for any CLSID, and System.Activator.CreateInstance of it aborts the runtime.
 * Inside namespace BrideTor this class is found before System.Activator, so RegisterDll's
 * Activator.CreateInstance(Type.GetTypeFromCLSID(...)) gets the stand-in Crawler unchanged.
 */
namespace BrideTor
{
    public static class Activator
    {
        public static object CreateInstance(System.Type type)
        {
            if (type != null && type.IsCOMObject)
                return new LMDEProcessorLib.Crawler();
            return System.Activator.CreateInstance(type);
        }
    }
}
