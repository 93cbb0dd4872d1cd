namespace RaldaZo
{
	namespace Properties
	{
		[global::System.Runtime.CompilerServices.CompilerGenerated(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
		internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
		{
			private static Settings defaultInstance;

			static Settings()
			{
				defaultInstance = (Settings)global::System.Configuration.SettingsBase.Synchronized(new Settings());
			}

			public Settings()
			{
			}

			public static Settings Default
			{
				[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.CompilerGenerated()]
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return defaultInstance;
				}
			}
		}
	}
}
