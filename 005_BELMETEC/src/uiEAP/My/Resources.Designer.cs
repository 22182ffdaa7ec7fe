namespace uiEAP.My.Resources
{
	// The strongly-typed resource class of My Project/Resources.resx (VB's My.Resources), which the first commit
	// does not have: the images frmMain's designer reads.
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	internal sealed class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new global::System.Resources.ResourceManager("uiEAP.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap button {
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("button"); }
		}

		internal static global::System.Drawing.Bitmap toolbarRev {
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("toolbarRev"); }
		}
	}
}
