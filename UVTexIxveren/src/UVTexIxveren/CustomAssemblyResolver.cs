/*
 * Resolves assembly load requests, in the shape of a ResolveEventHandler, for names that the
 * executing assembly references. It first returns a matching assembly that is already loaded in
 * the current AppDomain, and otherwise loads "<simple name>.dll" from DllLoadDirectory. Requests
 * for unreferenced names, a missing directory or file, or a failed load all end in null, so the
 * runtime reports the failure itself. One shared instance comes from Singleton.
 */
using System;
using System.IO;
using System.Reflection;

namespace UVTexIxveren
{
    #region 共有アセンブリ解決

    public class CustomAssemblyResolver
    {
        #region 定数

        /// <summary>
        /// Shared instance, created on the first Singleton call.
        /// </summary>
        private static CustomAssemblyResolver m_instance = null;
        /// <summary>
        /// Folder searched for "&lt;simple name&gt;.dll" when no loaded assembly matches; if it
        /// does not exist, the handler returns null at once.
        /// </summary>
        private readonly string DllLoadDirectory;

        #endregion

        #region イベント

        /// <summary>
        /// Creates the instance on first use and returns that same object afterwards; the null
        /// check and assignment are not locked.
        /// </summary>
        public static CustomAssemblyResolver Singleton()
        {
            if (m_instance == null)
            {
                m_instance = new CustomAssemblyResolver();
            }
            return m_instance;
        }

        /// <summary>
        /// Returns the assembly for args.Name, or null so that the runtime raises its usual load
        /// failure.
        /// </summary>
        private Assembly CustomAssemblyResolve(object sender, ResolveEventArgs args)
        {
            #region 参照アセンブリの取得

            AssemblyName asmName = new AssemblyName(args.Name);
            // Only names matching one of these references are handled; any other request skips the
            // loop body and reaches the final null.
            AssemblyName[] applicationRefAsmNames = Assembly.GetExecutingAssembly().GetReferencedAssemblies();

            for (int i = 0; i < applicationRefAsmNames.Length; ++i)
            {
                AssemblyName appRefAsmName = applicationRefAsmNames[i];

                // 参照されているアセンブリ名だけ解決する
                if (AssemblyName.ReferenceMatchesDefinition(asmName, appRefAsmName))
                {
                    #region ドメインに読み込まれているアセンブリの確認

                    // A matching assembly already in the domain is returned before any disk
                    // access.
                    Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    for (int j = 0; j < loadedAssemblies.Length; ++j)
                    {
                        Assembly loadedAssembly = loadedAssemblies[j];
                        if (AssemblyName.ReferenceMatchesDefinition(asmName, loadedAssembly.GetName()))
                        {
                            return loadedAssembly;
                        }
                    }

                    #endregion

                    #region ドメインに読み込まれていなければ直接ロードして返す

                    if (!Directory.Exists(DllLoadDirectory))
                    {
                        return null;
                    }
                    string dllPath = Path.Combine(DllLoadDirectory, asmName.Name + ".dll");
                    if (File.Exists(dllPath))
                    {
                        try
                        {
                            return Assembly.LoadFrom(dllPath);
                        }
                        catch (Exception)
                        {
                            // A load failure leaves the reference loop and returns null instead of
                            // throwing out of the resolve event.
                            break;
                        }
                    }

                    #endregion
                }
            }

            #endregion

            return null;
        }
        #endregion
    }
    #endregion
}
