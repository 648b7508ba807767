namespace RENVETIX.ElsaTia.Common.Text.Internal {
    /// <summary>
    ///   Általános, erĆsen típusos erĆforrásosztály, amely például a lokalizált karakterlánchok kereséséhez használhatĂł.
    /// </summary>
    // Az osztályt a ResGen vagy a Visual Studio automatikusan generálta.
    // A tagok hozzáadására vagy eltávolĂ­tására szerkessze az .ResX fájlt, majd futtassa újra az ResGen
    // paranccsal, vagy hozza lĂ©tre Ășjra a VS projektot.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja a társĂ­tott ResourceManager-példányt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.Common.Text.Internal.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   FelĂŒlbĂ­rálja az aktuĂĄlis szĂĄlra vonatkozĂł CurrentUICulture tulajdonsĂĄgot az erĆsen
        ///   tĂ­pusos erĆforrás-keresĂ©si erĆforrĂĄsosztĂĄly összes keresĂ©sĂ©nek
        ///   hozzĂĄrendelĂ©sĂ©vel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static byte[] XmlDocumentSchema {
            get {
                object obj = ResourceManager.GetObject("XmlDocumentSchema", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
