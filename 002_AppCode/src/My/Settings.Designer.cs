using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;

namespace EAPDocGen.My
{
	
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
	{
		
		private static MySettings defaultInstance = (MySettings)global::System.Configuration.SettingsBase.Synchronized(new MySettings());
		
		public MySettings() : 
				base()
		{
		}

		public static MySettings Default {
			get {
				return defaultInstance;
			}
		}
	}
}

namespace EAPDocGen.My
{
	
	
	[Microsoft.VisualBasic.HideModuleName(), Microsoft.VisualBasic.CompilerServices.StandardModule(), System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed class MySettingsProperty
	{
		
		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
		internal static global::EAPDocGen.My.MySettings Settings {
			get {
				return global::EAPDocGen.My.MySettings.Default;
			}
		}
	}

}
