namespace RENVETIX.ElsaTia.Legacy.I18N {
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class UiStrings {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal UiStrings()
		{
		}


		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					var temp = new global::System.Resources.ResourceManager(
					        "RENVETIX.ElsaTia.Legacy.I18N.UiStrings", typeof(UiStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}


		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}


		internal static string LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText {
			get {
				return ResourceManager.GetString(
				        "LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry {
			get {
				return
				        ResourceManager.GetString(
				                "LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry",
				                resourceCulture);
			}
		}


		internal static string LegacyProjectReader__SetProgress__this_AsyncClient_StatusText {
			get {
				return ResourceManager.GetString("LegacyProjectReader__SetProgress__this_AsyncClient_StatusText", resourceCulture);
			}
		}
	}
}
