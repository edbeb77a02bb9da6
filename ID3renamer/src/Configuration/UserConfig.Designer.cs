using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace ID3renamer.Configuration
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	internal sealed class UserConfig : ApplicationSettingsBase
	{
		private static UserConfig defaultInstance = (UserConfig)SettingsBase.Synchronized(new UserConfig());
		
		public UserConfig()
		{
		}

		private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
		{
		}
		
		private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
		{
		}
		
		public TagsUsage GetTagsUsage()
		{
			TagsUsage tu = 0;
			
			if (this.ID3v1) tu |= TagsUsage.ID3v1;
			if (this.ID3v2) tu |= TagsUsage.ID3v2;
			
			return tu;
		}

		public SpecialChars GetSpecialChars()
		{
			SpecialChars sc = new SpecialChars();
			
			sc[0] = this.SpecialChar1;
			sc[1] = this.SpecialChar2;
			sc[2] = this.SpecialChar3;
			sc[3] = this.SpecialChar4;
			sc[4] = this.SpecialChar5;
			sc[5] = this.SpecialChar6;
			sc[6] = this.SpecialChar7;
			sc[7] = this.SpecialChar8;
			sc[8] = this.SpecialChar9;
			
			return sc;
		}

		public static UserConfig Default
		{
			get
			{
				return defaultInstance;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ID3v1
		{
			get
			{
				return (bool)(this["ID3v1"]);
			}
			set
			{
				this["ID3v1"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ID3v2
		{
			get
			{
				return (bool)(this["ID3v2"]);
			}
			set
			{
				this["ID3v2"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool SubDirs
		{
			get
			{
				return (bool)(this["SubDirs"]);
			}
			set
			{
				this["SubDirs"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool Confirm
		{
			get
			{
				return (bool)(this["Confirm"]);
			}
			set
			{
				this["Confirm"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool NoWarning
		{
			get
			{
				return (bool)(this["NoWarning"]);
			}
			set
			{
				this["NoWarning"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool WriteConfig
		{
			get
			{
				return (bool)(this["WriteConfig"]);
			}
			set
			{
				this["WriteConfig"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool RenameConfig
		{
			get
			{
				return (bool)(this["RenameConfig"]);
			}
			set
			{
				this["RenameConfig"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool WriteFeaturesConfig
		{
			get
			{
				return (bool)(this["WriteFeaturesConfig"]);
			}
			set
			{
				this["WriteFeaturesConfig"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool RenameFeaturesConfig
		{
			get
			{
				return (bool)(this["RenameFeaturesConfig"]);
			}
			set
			{
				this["RenameFeaturesConfig"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool SpecialConfig
		{
			get
			{
				return (bool)(this["SpecialConfig"]);
			}
			set
			{
				this["SpecialConfig"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool SaveAppWindowPos
		{
			get
			{
				return (bool)(this["SaveAppWindowPos"]);
			}
			set
			{
				this["SaveAppWindowPos"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool LastTab
		{
			get
			{
				return (bool)(this["LastTab"]);
			}
			set
			{
				this["LastTab"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool NewVerAtStart
		{
			get
			{
				return (bool)(this["NewVerAtStart"]);
			}
			set
			{
				this["NewVerAtStart"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool SaveAppWindowSize
		{
			get
			{
				return (bool)(this["SaveAppWindowSize"]);
			}
			set
			{
				this["SaveAppWindowSize"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar1
		{
			get
			{
				return (string)(this["SpecialChar1"]);
			}
			set
			{
				this["SpecialChar1"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar2
		{
			get
			{
				return (string)(this["SpecialChar2"]);
			}
			set
			{
				this["SpecialChar2"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar3
		{
			get
			{
				return (string)(this["SpecialChar3"]);
			}
			set
			{
				this["SpecialChar3"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar4
		{
			get
			{
				return (string)(this["SpecialChar4"]);
			}
			set
			{
				this["SpecialChar4"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar5
		{
			get
			{
				return (string)(this["SpecialChar5"]);
			}
			set
			{
				this["SpecialChar5"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar6
		{
			get
			{
				return (string)(this["SpecialChar6"]);
			}
			set
			{
				this["SpecialChar6"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar7
		{
			get
			{
				return (string)(this["SpecialChar7"]);
			}
			set
			{
				this["SpecialChar7"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar8
		{
			get
			{
				return (string)(this["SpecialChar8"]);
			}
			set
			{
				this["SpecialChar8"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("_"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string SpecialChar9
		{
			get
			{
				return (string)(this["SpecialChar9"]);
			}
			set
			{
				this["SpecialChar9"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool LastDirectories
		{
			get
			{
				return (bool)(this["LastDirectories"]);
			}
			set
			{
				this["LastDirectories"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool RightClickFile
		{
			get
			{
				return (bool)(this["RightClickFile"]);
			}
			set
			{
				this["RightClickFile"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool RightClickFolder
		{
			get
			{
				return (bool)(this["RightClickFolder"]);
			}
			set
			{
				this["RightClickFolder"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("freedb.freedb.org"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string FreeDBServer
		{
			get
			{
				return (string)(this["FreeDBServer"]);
			}
			set
			{
				this["FreeDBServer"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public int LastTabIndex
		{
			get
			{
				return (int)(this["LastTabIndex"]);
			}
			set
			{
				this["LastTabIndex"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public IList<string> LastSelectedDirectories
		{
			get
			{
				return (IList<string>)(this["LastSelectedDirectories"]);
			}
			set
			{
				this["LastSelectedDirectories"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0, 0"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public Point AppWindowPos
		{
			get
			{
				return (Point)(this["AppWindowPos"]);
			}
			set
			{
				this["AppWindowPos"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("565, 436"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public Size AppWindowSize
		{
			get
			{
				return (Size)(this["AppWindowSize"]);
			}
			set
			{
				this["AppWindowSize"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string RenameFormula
		{
			get
			{
				return (string)(this["RenameFormula"]);
			}
			set
			{
				this["RenameFormula"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool RenameFolder
		{
			get
			{
				return (bool)(this["RenameFolder"]);
			}
			set
			{
				this["RenameFolder"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string RenameFolderFormula
		{
			get
			{
				return (string)(this["RenameFolderFormula"]);
			}
			set
			{
				this["RenameFolderFormula"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool IgnoreBlankFields
		{
			get
			{
				return (bool)(this["IgnoreBlankFields"]);
			}
			set
			{
				this["IgnoreBlankFields"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool TrimLeftPaddingZerosInTrack
		{
			get
			{
				return (bool)(this["TrimLeftPaddingZerosInTrack"]);
			}
			set
			{
				this["TrimLeftPaddingZerosInTrack"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("2"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public int ZerosInTrack
		{
			get
			{
				return (int)(this["ZerosInTrack"]);
			}
			set
			{
				this["ZerosInTrack"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ForceOverwrite
		{
			get
			{
				return (bool)(this["ForceOverwrite"]);
			}
			set
			{
				this["ForceOverwrite"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ForceOverwriteIfSameAudio
		{
			get
			{
				return (bool)(this["ForceOverwriteIfSameAudio"]);
			}
			set
			{
				this["ForceOverwriteIfSameAudio"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string ArtistText
		{
			get
			{
				return (string)(this["ArtistText"]);
			}
			set
			{
				this["ArtistText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ArtistChecked
		{
			get
			{
				return (bool)(this["ArtistChecked"]);
			}
			set
			{
				this["ArtistChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string AlbumText
		{
			get
			{
				return (string)(this["AlbumText"]);
			}
			set
			{
				this["AlbumText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool AlbumChecked
		{
			get
			{
				return (bool)(this["AlbumChecked"]);
			}
			set
			{
				this["AlbumChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string TitleText
		{
			get
			{
				return (string)(this["TitleText"]);
			}
			set
			{
				this["TitleText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool TitleChecked
		{
			get
			{
				return (bool)(this["TitleChecked"]);
			}
			set
			{
				this["TitleChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string TrackText
		{
			get
			{
				return (string)(this["TrackText"]);
			}
			set
			{
				this["TrackText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool TrackChecked
		{
			get
			{
				return (bool)(this["TrackChecked"]);
			}
			set
			{
				this["TrackChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string DiscNumberText
		{
			get
			{
				return (string)(this["DiscNumberText"]);
			}
			set
			{
				this["DiscNumberText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool DiscNumberChecked
		{
			get
			{
				return (bool)(this["DiscNumberChecked"]);
			}
			set
			{
				this["DiscNumberChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string YearText
		{
			get
			{
				return (string)(this["YearText"]);
			}
			set
			{
				this["YearText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool YearChecked
		{
			get
			{
				return (bool)(this["YearChecked"]);
			}
			set
			{
				this["YearChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string GenreText
		{
			get
			{
				return (string)(this["GenreText"]);
			}
			set
			{
				this["GenreText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool GenreChecked
		{
			get
			{
				return (bool)(this["GenreChecked"]);
			}
			set
			{
				this["GenreChecked"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string CommentText
		{
			get
			{
				return (string)(this["CommentText"]);
			}
			set
			{
				this["CommentText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool CommentChecked
		{
			get
			{
				return (bool)(this["CommentChecked"]);
			}
			set
			{
				this["CommentChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string ComposerText
		{
			get
			{
				return (string)(this["ComposerText"]);
			}
			set
			{
				this["ComposerText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool ComposerChecked
		{
			get
			{
				return (bool)(this["ComposerChecked"]);
			}
			set
			{
				this["ComposerChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string CopyrightText
		{
			get
			{
				return (string)(this["CopyrightText"]);
			}
			set
			{
				this["CopyrightText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool CopyrightChecked
		{
			get
			{
				return (bool)(this["CopyrightChecked"]);
			}
			set
			{
				this["CopyrightChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string LinkText
		{
			get
			{
				return (string)(this["LinkText"]);
			}
			set
			{
				this["LinkText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool LinkChecked
		{
			get
			{
				return (bool)(this["LinkChecked"]);
			}
			set
			{
				this["LinkChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string LanguageText
		{
			get
			{
				return (string)(this["LanguageText"]);
			}
			set
			{
				this["LanguageText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool LanguageChecked
		{
			get
			{
				return (bool)(this["LanguageChecked"]);
			}
			set
			{
				this["LanguageChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(""), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public string EncoderText
		{
			get
			{
				return (string)(this["EncoderText"]);
			}
			set
			{
				this["EncoderText"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool EncoderChecked
		{
			get
			{
				return (bool)(this["EncoderChecked"]);
			}
			set
			{
				this["EncoderChecked"] = value;
			}
		}

		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool GenerateM3UPlaylist_FullPath
		{
			get
			{
				return (bool)(this["GenerateM3UPlaylist_FullPath"]);
			}
			set
			{
				this["GenerateM3UPlaylist_FullPath"] = value;
			}
		}
		
		[UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False"), SettingsManageability(SettingsManageability.Roaming), SettingsProvider(typeof(ID3renamerSettingsProvider))]
		public bool GenerateM3UPlaylist_Simple
		{
			get
			{
				return (bool)(this["GenerateM3UPlaylist_Simple"]);
			}
			set
			{
				this["GenerateM3UPlaylist_Simple"] = value;
			}
		}
	}
}
