/*
 * Holds the application settings as public fields with their starting values, so a new instance
 * carries every default at once. Folder paths come from the current user's special folders when
 * the object is created, and some strings come from resource lookups.
 */
using System;
using System.Drawing;

namespace AlteTor
{
	/// <summary>
	/// Each field initializer runs on construction, so a changed default affects only instances
	/// created afterwards.
	/// </summary>
	public class Options1
	{
		/// <summary>
		/// Same resource key as the HexDecodeText fallback result in MyPacker.
		/// </summary>
		public string AppID = ResourceKeys.GetString(1526904370);
		/// <summary>
		/// Starts as an empty array rather than null, so callers can read Length at once.
		/// </summary>
		public string[] PlItems = new string[]{};
		public string Skin = ResourceKeys.GetString(1526905543);
		public bool ChScheduler = false;
		public bool ChRepeat = true;
		public bool ChRepeatTrack = false;
		public bool ChShuffle = false;
		/// <summary>
		/// Resolved per user at construction; a missing special folder gives an empty string.
		/// </summary>
		public string PlOpenPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public string PlSavePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public string TabImName = ResourceKeys.GetString(1526904370);
		public Point MainWinLocation = new Point(0, 0);

		public bool ChEQ = false;
		public bool ChReverb = false;
		public bool ChEcho = false;
		public int Spectrum = 1;
		
		public int PLX = -1;
		public int PLY = 0;
		public int PLWidth = 0;
		public int PLHeight = 0;
		public bool PLVisible = true;
		
		/// <summary>
		/// Equals the float value nearest 0.999 widened to double, so it matches a float 0.999
		/// converted back.
		/// </summary>
		public double CurrentOpacity = 0.9990000128746033;
		public double Vol = 75;
		public double Pan = 50;
		
		public bool TimerPower = false;
		public int TimerTime = 600;
		public int TimerPowerAction = 0;
		public bool TimerBack = false;
		
		public int SelectedTab = 0;
		public int TabImNum = 0;
		
		public int PlTrackno = 0;
		public int PlShuffno = 0;
		
		public bool SortDesc = false;
		public bool SortCI = true;
		
		/// <summary>
		/// Has no initializer, so it is null until it is assigned.
		/// </summary>
		public double[] EQBands;
		public double Reverb = 0;
		public double Echo = 0;
		
		public double RecVol = 75;
		
		public bool RecChPeriod = false;
		public bool RecChMB = false;
		/// <summary>
		/// Only the time of day, 0:15, holds a non-zero part.
		/// </summary>
		public DateTime RecPeriod = new DateTime(2001,1,1,0,15,0,0);
		public decimal RecMB = 10;
		
		public double PresetsVol = 75;
		public double PresetsPan = 50;
		
		//Options
		
		public string OptLanguage = ResourceKeys.GetString(1526890669);
		public bool OptMultiInstances = false;
		public bool OptDontAddDuplicates = false;

		public bool OptSplash = true;
		public bool OptToolTips = true;

		public bool OptTaskBarIcon = false;

		public bool OptIconPrev = false;
		public bool OptIconPlay = true;
		public bool OptIconNext = true;
		
		public bool OptSnapWindows = true;
		public bool OptPromptSaveTheme = true;
		public bool OptDontSaveThemeOnTimer = true;
		public bool OptHpkgConfirmation = true;
		//Popups
		public bool OptTrackPopUp = true;
		public int OptTrackPopUpLocation = 8;
		public int OptTrackPopUpTimeOut = 4;
		public int OptAlarmPopUpLocation = 4;
		//Fades
		public bool OptFadeIn = true;
		public int OptFadeInStep = 12;
		public bool OptFadeOut = true;
		public int OptFadeOutStep = 5;
		//Main Win Fade
		public bool OptMainFadeIn = true;
		public int OptMainFadeInStep = 15;
		//Sample
		public bool OptSampleHardware = false;
		public bool OptSampleFloat = true;

		//Recording
		public bool OptNotificationIcon = true;
		public bool OptRecResampling = false;
		public int OptRecQuality = 4;
		public int OptRecRate = 44100;
		public bool OptRecDownMix = false;
		//WMA 24bit
		public bool OptWma24bit = false;
		//Splash Paths
		public string PlayerImagePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
		//Open&Save Dialog Paths
		public string SampleOpenPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public string SkinOpenPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public string RecSavePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public string SchedulerPlayPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public string SchedulerExecPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
		//Mouse
		public int ScrollDirection = 2;
		//Edit Dialog
		public bool PresetEditPreviewChanges = true;
		public bool PresetEditAutoPlay = true;
		public bool PresetEditPreviewLoop = false;
		//Preset Selector
		public bool PresetSelectorPreview = true;
		public bool PresetSelectorMute = true;
		/// <summary>
		/// Group and folder start from the same resource string.
		/// </summary>
		public string PresetSelectorGroup = ResourceKeys.GetString(1526904243);
		public string PresetSelectorFolder = ResourceKeys.GetString(1526904243);
		public double PresetSelectorVol = 75;
		public double PresetSelectorPan = 50;
	}
}
