#pragma warning disable 1591

namespace TelroTor {
	
	
	/// <summary>
	///  Automatically generated class holding the resource identifiers.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f080000
			public static int isTablet = 2131230720;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f060002
			public static int black = 2131099650;
			
			// aapt resource value: 0x7f060001
			public static int cyan = 2131099649;
			
			// aapt resource value: 0x7f060003
			public static int lightgray = 2131099651;
			
			// aapt resource value: 0x7f060000
			public static int white = 2131099648;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int accessBlack = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int activedirectoryBlack = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int adbuiltinBlack = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int adcomputerBlack = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int add = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int addeditdelete = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int addfolder = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int addmb = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int addreference = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int addtab = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int agentsBlack = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int alertsBlack = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int aliasesBlack = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int appgroupsBlack = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int argumentsBlack = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int assembliesBlack = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int auditsBlack = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int backupdevicesBlack = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int bridgeBlack = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int buildBlack = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int buildconfig = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int buildvs = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int Button = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int calendar = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int checkin = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int checkout = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int clean = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int closesolution = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int closetab = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int collectionsBlack = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public static int columnsBlack = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public static int constraintsBlack = 2130837535;
			
			// aapt resource value: 0x7f020020
			public static int cursor = 2130837536;
			
			// aapt resource value: 0x7f020021
			public static int databaseauditBlack = 2130837537;
			
			// aapt resource value: 0x7f020022
			public static int databaseBlack = 2130837538;
			
			// aapt resource value: 0x7f020023
			public static int databasesBlack = 2130837539;
			
			// aapt resource value: 0x7f020024
			public static int db2Black = 2130837540;
			
			// aapt resource value: 0x7f020025
			public static int defaultsBlack = 2130837541;
			
			// aapt resource value: 0x7f020026
			public static int delete = 2130837542;
			
			// aapt resource value: 0x7f020027
			public static int deletemb = 2130837543;
			
			// aapt resource value: 0x7f020028
			public static int dependency = 2130837544;
			
			// aapt resource value: 0x7f020029
			public static int detail = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public static int detailfull = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public static int DiamondUpholstery = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public static int domainsBlack = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public static int edit = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public static int editmb = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public static int errorvs = 2130837551;
			
			// aapt resource value: 0x7f020030
			public static int esxBlack = 2130837552;
			
			// aapt resource value: 0x7f020031
			public static int eventlogsBlack = 2130837553;
			
			// aapt resource value: 0x7f020032
			public static int exit = 2130837554;
			
			// aapt resource value: 0x7f020033
			public static int expandcollapse = 2130837555;
			
			// aapt resource value: 0x7f020034
			public static int explorer = 2130837556;
			
			// aapt resource value: 0x7f020035
			public static int explorerdoc = 2130837557;
			
			// aapt resource value: 0x7f020036
			public static int FabricPlaid = 2130837558;
			
			// aapt resource value: 0x7f020037
			public static int fail = 2130837559;
			
			// aapt resource value: 0x7f020038
			public static int fileascxBlack = 2130837560;
			
			// aapt resource value: 0x7f020039
			public static int fileaspxBlack = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public static int fileconfigBlack = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public static int filecsharpBlack = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public static int filecssBlack = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public static int fileimageBlack = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public static int fileprojectBlack = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public static int filereferenceBlack = 2130837567;
			
			// aapt resource value: 0x7f020040
			public static int filescriptBlack = 2130837568;
			
			// aapt resource value: 0x7f020041
			public static int filevbBlack = 2130837569;
			
			// aapt resource value: 0x7f020042
			public static int filter = 2130837570;
			
			// aapt resource value: 0x7f020043
			public static int filtermb = 2130837571;
			
			// aapt resource value: 0x7f020044
			public static int filtermetroBlack = 2130837572;
			
			// aapt resource value: 0x7f020045
			public static int first = 2130837573;
			
			// aapt resource value: 0x7f020046
			public static int firstmb = 2130837574;
			
			// aapt resource value: 0x7f020047
			public static int formsBlack = 2130837575;
			
			// aapt resource value: 0x7f020048
			public static int functionsBlack = 2130837576;
			
			// aapt resource value: 0x7f020049
			public static int GreyWashWall = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public static int groupsBlack = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public static int help = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public static int history = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public static int home = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public static int hypervisorBlack = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public static int iisapplicationpoolBlack = 2130837583;
			
			// aapt resource value: 0x7f020050
			public static int iisapplicationsBlack = 2130837584;
			
			// aapt resource value: 0x7f020051
			public static int iisBlack = 2130837585;
			
			// aapt resource value: 0x7f020052
			public static int iissiteBlack = 2130837586;
			
			// aapt resource value: 0x7f020053
			public static int indexesBlack = 2130837587;
			
			// aapt resource value: 0x7f020054
			public static int infoBlack = 2130837588;
			
			// aapt resource value: 0x7f020055
			public static int labelsBlack = 2130837589;
			
			// aapt resource value: 0x7f020056
			public static int last = 2130837590;
			
			// aapt resource value: 0x7f020057
			public static int lastmb = 2130837591;
			
			// aapt resource value: 0x7f020058
			public static int logsBlack = 2130837592;
			
			// aapt resource value: 0x7f020059
			public static int macrosBlack = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public static int mail = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public static int managementBlack = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public static int metrodisclosureBlack = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public static int metrodisclosuresmallBlack = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public static int modulesBlack = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public static int mysqlBlack = 2130837599;
			
			// aapt resource value: 0x7f020060
			public static int newitem = 2130837600;
			
			// aapt resource value: 0x7f020061
			public static int newproject = 2130837601;
			
			// aapt resource value: 0x7f020062
			public static int newsolution = 2130837602;
			
			// aapt resource value: 0x7f020063
			public static int next = 2130837603;
			
			// aapt resource value: 0x7f020064
			public static int nextmb = 2130837604;
			
			// aapt resource value: 0x7f020065
			public static int Noisy = 2130837605;
			
			// aapt resource value: 0x7f020066
			public static int note = 2130837606;
			
			// aapt resource value: 0x7f020067
			public static int objectsBlack = 2130837607;
			
			// aapt resource value: 0x7f020068
			public static int odependencyBlack = 2130837608;
			
			// aapt resource value: 0x7f020069
			public static int open = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public static int opensolution = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public static int oracleBlack = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public static int oreferenceBlack = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public static int packagesBlack = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public static int pass = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public static int pause = 2130837615;
			
			// aapt resource value: 0x7f020070
			public static int pendingsetsBlack = 2130837616;
			
			// aapt resource value: 0x7f020071
			public static int postgresqlBlack = 2130837617;
			
			// aapt resource value: 0x7f020072
			public static int prev = 2130837618;
			
			// aapt resource value: 0x7f020073
			public static int prevmb = 2130837619;
			
			// aapt resource value: 0x7f020074
			public static int proceduresBlack = 2130837620;
			
			// aapt resource value: 0x7f020075
			public static int projectsBlack = 2130837621;
			
			// aapt resource value: 0x7f020076
			public static int queriesBlack = 2130837622;
			
			// aapt resource value: 0x7f020077
			public static int query = 2130837623;
			
			// aapt resource value: 0x7f020078
			public static int quickstart = 2130837624;
			
			// aapt resource value: 0x7f020079
			public static int rebuildvs = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public static int reference = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public static int reflectorvs = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public static int reflectorvsmBlack = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public static int refresh = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public static int relationsBlack = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public static int reportsBlack = 2130837631;
			
			// aapt resource value: 0x7f020080
			public static int restart = 2130837632;
			
			// aapt resource value: 0x7f020081
			public static int rulesBlack = 2130837633;
			
			// aapt resource value: 0x7f020082
			public static int save = 2130837634;
			
			// aapt resource value: 0x7f020083
			public static int schemasBlack = 2130837635;
			
			// aapt resource value: 0x7f020084
			public static int script = 2130837636;
			
			// aapt resource value: 0x7f020085
			public static int search = 2130837637;
			
			// aapt resource value: 0x7f020086
			public static int securitiesBlack = 2130837638;
			
			// aapt resource value: 0x7f020087
			public static int sequencesBlack = 2130837639;
			
			// aapt resource value: 0x7f020088
			public static int serverauditspecsBlack = 2130837640;
			
			// aapt resource value: 0x7f020089
			public static int servicesBlack = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public static int settings = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public static int shelvesetsBlack = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public static int size = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public static int sort = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public static int sortmb = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public static int sortmetroBlack = 2130837647;
			
			// aapt resource value: 0x7f020090
			public static int sourcecontrolBlack = 2130837648;
			
			// aapt resource value: 0x7f020091
			public static int sqlserverBlack = 2130837649;
			
			// aapt resource value: 0x7f020092
			public static int start = 2130837650;
			
			// aapt resource value: 0x7f020093
			public static int startmb = 2130837651;
			
			// aapt resource value: 0x7f020094
			public static int statisticsBlack = 2130837652;
			
			// aapt resource value: 0x7f020095
			public static int stop = 2130837653;
			
			// aapt resource value: 0x7f020096
			public static int store = 2130837654;
			
			// aapt resource value: 0x7f020097
			public static int SubtleStripes = 2130837655;
			
			// aapt resource value: 0x7f020098
			public static int suspend = 2130837656;
			
			// aapt resource value: 0x7f020099
			public static int tablesBlack = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public static int tablespacesBlack = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public static int TexturedPaper = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public static int tfsBlack = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public static int thistoryBlack = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public static int TinyGrid = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public static int triggersBlack = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public static int typesBlack = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public static int undo = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public static int unittestBlack = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public static int unittestsBlack = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public static int unittestvs = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public static int unlock = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public static int userBlack = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public static int userenabledisableBlack = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public static int usersBlack = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public static int usersetpasswordBlack = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public static int userunlockBlack = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public static int video = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public static int viewsBlack = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public static int WhiteBrickWall = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public static int WhiteCarbonFiber = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public static int windowsBlack = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public static int windowvs = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public static int workitemqueriesBlack = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public static int workitemsBlack = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public static int workspaceBlack = 2130837683;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f09000d
			public static int EditTextBridgeServer = 2131296269;
			
			// aapt resource value: 0x7f090041
			public static int EditTextCharSet = 2131296321;
			
			// aapt resource value: 0x7f090067
			public static int EditTextComments = 2131296359;
			
			// aapt resource value: 0x7f090009
			public static int EditTextDBPassword = 2131296265;
			
			// aapt resource value: 0x7f090003
			public static int EditTextDatabase = 2131296259;
			
			// aapt resource value: 0x7f09003f
			public static int EditTextDefault = 2131296319;
			
			// aapt resource value: 0x7f090071
			public static int EditTextDetail = 2131296369;
			
			// aapt resource value: 0x7f090080
			public static int EditTextDomain = 2131296384;
			
			// aapt resource value: 0x7f09001b
			public static int EditTextFile = 2131296283;
			
			// aapt resource value: 0x7f090084
			public static int EditTextFirstName = 2131296388;
			
			// aapt resource value: 0x7f090086
			public static int EditTextLastName = 2131296390;
			
			// aapt resource value: 0x7f090033
			public static int EditTextLength = 2131296307;
			
			// aapt resource value: 0x7f090088
			public static int EditTextLogonName = 2131296392;
			
			// aapt resource value: 0x7f09007e
			public static int EditTextMachine = 2131296382;
			
			// aapt resource value: 0x7f090001
			public static int EditTextName = 2131296257;
			
			// aapt resource value: 0x7f090007
			public static int EditTextPassword = 2131296263;
			
			// aapt resource value: 0x7f09000f
			public static int EditTextPort = 2131296271;
			
			// aapt resource value: 0x7f090035
			public static int EditTextPrecison = 2131296309;
			
			// aapt resource value: 0x7f09005c
			public static int EditTextQuery = 2131296348;
			
			// aapt resource value: 0x7f090082
			public static int EditTextRetypePassword = 2131296386;
			
			// aapt resource value: 0x7f09004e
			public static int EditTextRows = 2131296334;
			
			// aapt resource value: 0x7f090037
			public static int EditTextScale = 2131296311;
			
			// aapt resource value: 0x7f090015
			public static int EditTextServer = 2131296277;
			
			// aapt resource value: 0x7f090065
			public static int EditTextSource = 2131296357;
			
			// aapt resource value: 0x7f09006d
			public static int EditTextTFSUrl = 2131296365;
			
			// aapt resource value: 0x7f090044
			public static int EditTextTable = 2131296324;
			
			// aapt resource value: 0x7f09004c
			public static int EditTextTiles = 2131296332;
			
			// aapt resource value: 0x7f090013
			public static int EditTextTimeout = 2131296275;
			
			// aapt resource value: 0x7f09006f
			public static int EditTextTitle = 2131296367;
			
			// aapt resource value: 0x7f090005
			public static int EditTextUser = 2131296261;
			
			// aapt resource value: 0x7f09002a
			public static int EditTextValue = 2131296298;
			
			// aapt resource value: 0x7f09008f
			public static int LayoutProduct = 2131296399;
			
			// aapt resource value: 0x7f090024
			public static int SpinnerAndOr = 2131296292;
			
			// aapt resource value: 0x7f090073
			public static int SpinnerArea = 2131296371;
			
			// aapt resource value: 0x7f09007b
			public static int SpinnerAssignedTo = 2131296379;
			
			// aapt resource value: 0x7f090048
			public static int SpinnerBackground = 2131296328;
			
			// aapt resource value: 0x7f090026
			public static int SpinnerColumn = 2131296294;
			
			// aapt resource value: 0x7f090075
			public static int SpinnerIteration = 2131296373;
			
			// aapt resource value: 0x7f090028
			public static int SpinnerOperator = 2131296296;
			
			// aapt resource value: 0x7f090079
			public static int SpinnerReason = 2131296377;
			
			// aapt resource value: 0x7f09006b
			public static int SpinnerSchema = 2131296363;
			
			// aapt resource value: 0x7f090077
			public static int SpinnerState = 2131296375;
			
			// aapt resource value: 0x7f090018
			public static int SpinnerTable = 2131296280;
			
			// aapt resource value: 0x7f09004a
			public static int SpinnerTheme = 2131296330;
			
			// aapt resource value: 0x7f090031
			public static int SpinnerType = 2131296305;
			
			// aapt resource value: 0x7f090027
			public static int TeaxViewOperator = 2131296295;
			
			// aapt resource value: 0x7f090023
			public static int TextViewAndOr = 2131296291;
			
			// aapt resource value: 0x7f090072
			public static int TextViewArea = 2131296370;
			
			// aapt resource value: 0x7f090062
			public static int TextViewAscending = 2131296354;
			
			// aapt resource value: 0x7f09007a
			public static int TextViewAssignedTo = 2131296378;
			
			// aapt resource value: 0x7f09003c
			public static int TextViewAutoIncrement = 2131296316;
			
			// aapt resource value: 0x7f090047
			public static int TextViewBackground = 2131296327;
			
			// aapt resource value: 0x7f09000c
			public static int TextViewBridgeServer = 2131296268;
			
			// aapt resource value: 0x7f090040
			public static int TextViewCharSet = 2131296320;
			
			// aapt resource value: 0x7f090025
			public static int TextViewColumn = 2131296293;
			
			// aapt resource value: 0x7f090008
			public static int TextViewDBPassword = 2131296264;
			
			// aapt resource value: 0x7f090002
			public static int TextViewDatabase = 2131296258;
			
			// aapt resource value: 0x7f090053
			public static int TextViewDebug = 2131296339;
			
			// aapt resource value: 0x7f09003e
			public static int TextViewDefault = 2131296318;
			
			// aapt resource value: 0x7f090070
			public static int TextViewDetail = 2131296368;
			
			// aapt resource value: 0x7f09007f
			public static int TextViewDomain = 2131296383;
			
			// aapt resource value: 0x7f09001a
			public static int TextViewFile = 2131296282;
			
			// aapt resource value: 0x7f090083
			public static int TextViewFirstName = 2131296387;
			
			// aapt resource value: 0x7f090068
			public static int TextViewIdentity = 2131296360;
			
			// aapt resource value: 0x7f090074
			public static int TextViewIteration = 2131296372;
			
			// aapt resource value: 0x7f090085
			public static int TextViewLastName = 2131296389;
			
			// aapt resource value: 0x7f090032
			public static int TextViewLength = 2131296306;
			
			// aapt resource value: 0x7f090087
			public static int TextViewLogonName = 2131296391;
			
			// aapt resource value: 0x7f09007d
			public static int TextViewMachine = 2131296381;
			
			// aapt resource value: 0x7f090000
			public static int TextViewName = 2131296256;
			
			// aapt resource value: 0x7f090058
			public static int TextViewNonQuery = 2131296344;
			
			// aapt resource value: 0x7f090038
			public static int TextViewNullable = 2131296312;
			
			// aapt resource value: 0x7f090060
			public static int TextViewOutput = 2131296352;
			
			// aapt resource value: 0x7f090006
			public static int TextViewPassword = 2131296262;
			
			// aapt resource value: 0x7f09000e
			public static int TextViewPort = 2131296270;
			
			// aapt resource value: 0x7f090034
			public static int TextViewPrecision = 2131296308;
			
			// aapt resource value: 0x7f09003a
			public static int TextViewPrimaryKey = 2131296314;
			
			// aapt resource value: 0x7f090078
			public static int TextViewReason = 2131296376;
			
			// aapt resource value: 0x7f09005e
			public static int TextViewResult = 2131296350;
			
			// aapt resource value: 0x7f090081
			public static int TextViewRetypePassword = 2131296385;
			
			// aapt resource value: 0x7f09004d
			public static int TextViewRows = 2131296333;
			
			// aapt resource value: 0x7f090010
			public static int TextViewSSL = 2131296272;
			
			// aapt resource value: 0x7f090051
			public static int TextViewSSLValidation = 2131296337;
			
			// aapt resource value: 0x7f090036
			public static int TextViewScale = 2131296310;
			
			// aapt resource value: 0x7f09006a
			public static int TextViewSchema = 2131296362;
			
			// aapt resource value: 0x7f090014
			public static int TextViewServer = 2131296276;
			
			// aapt resource value: 0x7f090076
			public static int TextViewState = 2131296374;
			
			// aapt resource value: 0x7f09004f
			public static int TextViewStatusBar = 2131296335;
			
			// aapt resource value: 0x7f09006c
			public static int TextViewTFSUrl = 2131296364;
			
			// aapt resource value: 0x7f090043
			public static int TextViewTable = 2131296323;
			
			// aapt resource value: 0x7f090049
			public static int TextViewTheme = 2131296329;
			
			// aapt resource value: 0x7f09004b
			public static int TextViewTiles = 2131296331;
			
			// aapt resource value: 0x7f090012
			public static int TextViewTimeout = 2131296274;
			
			// aapt resource value: 0x7f09006e
			public static int TextViewTitle = 2131296366;
			
			// aapt resource value: 0x7f090030
			public static int TextViewType = 2131296304;
			
			// aapt resource value: 0x7f090004
			public static int TextViewUser = 2131296260;
			
			// aapt resource value: 0x7f090029
			public static int TextViewValue = 2131296297;
			
			// aapt resource value: 0x7f090045
			public static int TextViewWinAuth = 2131296325;
			
			// aapt resource value: 0x7f09002e
			public static int addTab = 2131296302;
			
			// aapt resource value: 0x7f090057
			public static int buttonBack = 2131296343;
			
			// aapt resource value: 0x7f090094
			public static int buttonBuy = 2131296404;
			
			// aapt resource value: 0x7f09000b
			public static int buttonCancel = 2131296267;
			
			// aapt resource value: 0x7f09005a
			public static int buttonClear = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public static int buttonRun = 2131296347;
			
			// aapt resource value: 0x7f09000a
			public static int buttonSave = 2131296266;
			
			// aapt resource value: 0x7f090055
			public static int buttonSupport = 2131296341;
			
			// aapt resource value: 0x7f09005f
			public static int buttonTable = 2131296351;
			
			// aapt resource value: 0x7f090063
			public static int checkBoxAscending = 2131296355;
			
			// aapt resource value: 0x7f09003d
			public static int checkBoxAutoIncrement = 2131296317;
			
			// aapt resource value: 0x7f090054
			public static int checkBoxDebug = 2131296340;
			
			// aapt resource value: 0x7f090069
			public static int checkBoxIdentity = 2131296361;
			
			// aapt resource value: 0x7f090059
			public static int checkBoxNonQuery = 2131296345;
			
			// aapt resource value: 0x7f090039
			public static int checkBoxNullable = 2131296313;
			
			// aapt resource value: 0x7f09003b
			public static int checkBoxPrimaryKey = 2131296315;
			
			// aapt resource value: 0x7f090011
			public static int checkBoxSSL = 2131296273;
			
			// aapt resource value: 0x7f090052
			public static int checkBoxSSLValidation = 2131296338;
			
			// aapt resource value: 0x7f090050
			public static int checkBoxStatusBar = 2131296336;
			
			// aapt resource value: 0x7f090046
			public static int checkBoxWinAuth = 2131296326;
			
			// aapt resource value: 0x7f090066
			public static int commentBar = 2131296358;
			
			// aapt resource value: 0x7f090019
			public static int fileBar = 2131296281;
			
			// aapt resource value: 0x7f090022
			public static int gridMetro = 2131296290;
			
			// aapt resource value: 0x7f090092
			public static int imageInfo = 2131296402;
			
			// aapt resource value: 0x7f090090
			public static int imageMetro = 2131296400;
			
			// aapt resource value: 0x7f090061
			public static int layoutContent = 2131296353;
			
			// aapt resource value: 0x7f090093
			public static int layoutPurchase = 2131296403;
			
			// aapt resource value: 0x7f090064
			public static int layoutSource = 2131296356;
			
			// aapt resource value: 0x7f09008e
			public static int layoutStoreRow = 2131296398;
			
			// aapt resource value: 0x7f09001f
			public static int listView = 2131296287;
			
			// aapt resource value: 0x7f09001e
			public static int listViewScrollView = 2131296286;
			
			// aapt resource value: 0x7f090021
			public static int listviewContent = 2131296289;
			
			// aapt resource value: 0x7f090020
			public static int listviewHeader = 2131296288;
			
			// aapt resource value: 0x7f09008d
			public static int mainContent = 2131296397;
			
			// aapt resource value: 0x7f09008a
			public static int navBar = 2131296394;
			
			// aapt resource value: 0x7f09008c
			public static int pager = 2131296396;
			
			// aapt resource value: 0x7f09005d
			public static int resultBar = 2131296349;
			
			// aapt resource value: 0x7f090089
			public static int rootLayout = 2131296393;
			
			// aapt resource value: 0x7f090056
			public static int runBar = 2131296342;
			
			// aapt resource value: 0x7f090017
			public static int searchView = 2131296279;
			
			// aapt resource value: 0x7f090016
			public static int searchViewBar = 2131296278;
			
			// aapt resource value: 0x7f09002d
			public static int tabBar = 2131296301;
			
			// aapt resource value: 0x7f09002f
			public static int tabContent = 2131296303;
			
			// aapt resource value: 0x7f09002c
			public static int tabScrollBar = 2131296300;
			
			// aapt resource value: 0x7f090042
			public static int tableBar = 2131296322;
			
			// aapt resource value: 0x7f090091
			public static int textMetro = 2131296401;
			
			// aapt resource value: 0x7f09008b
			public static int title = 2131296395;
			
			// aapt resource value: 0x7f09001d
			public static int toolbar = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public static int toolbarScrollView = 2131296284;
			
			// aapt resource value: 0x7f09002b
			public static int topBar = 2131296299;
			
			// aapt resource value: 0x7f09007c
			public static int webView = 2131296380;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public static int FragmentAccessDetail = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int FragmentBridgeDetail = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int FragmentDB2Detail = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int FragmentDirectory = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int FragmentFileBrowser = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int FragmentFilterDetail = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int FragmentGridList = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int FragmentMultiTab = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int FragmentMySqlColumnDetail = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int FragmentMySqlDetail = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int FragmentMySqlTableAddEdit = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int FragmentOracleColumnDetail = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int FragmentOracleDetail = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int FragmentOracleTableAddEdit = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int FragmentPostgreSqlDetail = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int FragmentPreferencesDetail = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int FragmentQueryContent = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int FragmentRowDetail = 2130903057;
			
			// aapt resource value: 0x7f030012
			public static int FragmentSortDetail = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int FragmentSource = 2130903059;
			
			// aapt resource value: 0x7f030014
			public static int FragmentSqlServerColumnDetail = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int FragmentSqlServerDetail = 2130903061;
			
			// aapt resource value: 0x7f030016
			public static int FragmentSqlServerTableAddEdit = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int FragmentTFSDetail = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int FragmentTFSWorkItem = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int FragmentWebView = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int FragmentWindowsDetail = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public static int FragmentWindowsNewPassword = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public static int FragmentWindowsUserDetail = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public static int Main = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public static int StoreRowView = 2130903070;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0500d1
			public static int UserIsAlreadyUnlocked = 2131034321;
			
			// aapt resource value: 0x7f050083
			public static int active = 2131034243;
			
			// aapt resource value: 0x7f05004c
			public static int add = 2131034188;
			
			// aapt resource value: 0x7f050037
			public static int addTable = 2131034167;
			
			// aapt resource value: 0x7f05005c
			public static int and = 2131034204;
			
			// aapt resource value: 0x7f05002d
			public static int andor = 2131034157;
			
			// aapt resource value: 0x7f0500ac
			public static int area = 2131034284;
			
			// aapt resource value: 0x7f050006
			public static int ascending = 2131034118;
			
			// aapt resource value: 0x7f0500b0
			public static int assignedTo = 2131034288;
			
			// aapt resource value: 0x7f050026
			public static int autoIncrement = 2131034150;
			
			// aapt resource value: 0x7f050001
			public static int back = 2131034113;
			
			// aapt resource value: 0x7f05000b
			public static int background = 2131034123;
			
			// aapt resource value: 0x7f05005a
			public static int bridge = 2131034202;
			
			// aapt resource value: 0x7f050035
			public static int bridgeServerNameOrIP = 2131034165;
			
			// aapt resource value: 0x7f050008
			public static int cancel = 2131034120;
			
			// aapt resource value: 0x7f05001d
			public static int characterSet = 2131034141;
			
			// aapt resource value: 0x7f050018
			public static int charset = 2131034136;
			
			// aapt resource value: 0x7f05009e
			public static int checkedInSuccessfully = 2131034270;
			
			// aapt resource value: 0x7f0500a0
			public static int checkedOutAlready = 2131034272;
			
			// aapt resource value: 0x7f05009d
			public static int checkedOutSuccessfully = 2131034269;
			
			// aapt resource value: 0x7f050002
			public static int clear = 2131034114;
			
			// aapt resource value: 0x7f050005
			public static int column = 2131034117;
			
			// aapt resource value: 0x7f05009c
			public static int comments = 2131034268;
			
			// aapt resource value: 0x7f050077
			public static int confirmation = 2131034231;
			
			// aapt resource value: 0x7f050064
			public static int contains = 2131034212;
			
			// aapt resource value: 0x7f05006f
			public static int createDirectory = 2131034223;
			
			// aapt resource value: 0x7f05008e
			public static int database = 2131034254;
			
			// aapt resource value: 0x7f050095
			public static int databasePassword = 2131034261;
			
			// aapt resource value: 0x7f050085
			public static int datasource = 2131034245;
			
			// aapt resource value: 0x7f050091
			public static int db2 = 2131034257;
			
			// aapt resource value: 0x7f05008f
			public static int db2ServerOrIP = 2131034255;
			
			// aapt resource value: 0x7f050094
			public static int dbPassword = 2131034260;
			
			// aapt resource value: 0x7f050011
			public static int debug = 2131034129;
			
			// aapt resource value: 0x7f050027
			public static int defaultValue = 2131034151;
			
			// aapt resource value: 0x7f05002c
			public static int defaultValueOfTheColumn = 2131034156;
			
			// aapt resource value: 0x7f05004e
			public static int delete = 2131034190;
			
			// aapt resource value: 0x7f050078
			public static int deleteRecord = 2131034232;
			
			// aapt resource value: 0x7f050076
			public static int descending = 2131034230;
			
			// aapt resource value: 0x7f0500ab
			public static int description = 2131034283;
			
			// aapt resource value: 0x7f050059
			public static int detail = 2131034201;
			
			// aapt resource value: 0x7f0500b2
			public static int detailOfTheWorkItem = 2131034290;
			
			// aapt resource value: 0x7f05006e
			public static int directory = 2131034222;
			
			// aapt resource value: 0x7f050045
			public static int directoryAlreadyExists = 2131034181;
			
			// aapt resource value: 0x7f0500d4
			public static int directoryName = 2131034324;
			
			// aapt resource value: 0x7f05001b
			public static int displayName = 2131034139;
			
			// aapt resource value: 0x7f0500bc
			public static int domain = 2131034300;
			
			// aapt resource value: 0x7f05003d
			public static int duplicateEntry = 2131034173;
			
			// aapt resource value: 0x7f05004d
			public static int edit = 2131034189;
			
			// aapt resource value: 0x7f050038
			public static int editTable = 2131034168;
			
			// aapt resource value: 0x7f050047
			public static int emailNotConfigured = 2131034183;
			
			// aapt resource value: 0x7f05005e
			public static int equalTo = 2131034206;
			
			// aapt resource value: 0x7f050049
			public static int error = 2131034185;
			
			// aapt resource value: 0x7f050098
			public static int ezConnectString = 2131034264;
			
			// aapt resource value: 0x7f050070
			public static int file = 2131034224;
			
			// aapt resource value: 0x7f05007d
			public static int fileAlreadyExistsOverwrite = 2131034237;
			
			// aapt resource value: 0x7f050096
			public static int fileBrowser = 2131034262;
			
			// aapt resource value: 0x7f050031
			public static int fileName = 2131034161;
			
			// aapt resource value: 0x7f050055
			public static int filter = 2131034197;
			
			// aapt resource value: 0x7f050030
			public static int filterValue = 2131034160;
			
			// aapt resource value: 0x7f050051
			public static int first = 2131034193;
			
			// aapt resource value: 0x7f0500c1
			public static int firstName = 2131034305;
			
			// aapt resource value: 0x7f050060
			public static int greaterThan = 2131034208;
			
			// aapt resource value: 0x7f050061
			public static int greaterThanOrEqualTo = 2131034209;
			
			// aapt resource value: 0x7f05004a
			public static int information = 2131034186;
			
			// aapt resource value: 0x7f0500b5
			public static int invalidArea = 2131034293;
			
			// aapt resource value: 0x7f0500b9
			public static int invalidAssignedTo = 2131034297;
			
			// aapt resource value: 0x7f050069
			public static int invalidBackground = 2131034217;
			
			// aapt resource value: 0x7f05005b
			public static int invalidBridgeServer = 2131034203;
			
			// aapt resource value: 0x7f050040
			public static int invalidCharset = 2131034176;
			
			// aapt resource value: 0x7f050066
			public static int invalidData = 2131034214;
			
			// aapt resource value: 0x7f050088
			public static int invalidDataSource = 2131034248;
			
			// aapt resource value: 0x7f050092
			public static int invalidDatabase = 2131034258;
			
			// aapt resource value: 0x7f0500b4
			public static int invalidDescription = 2131034292;
			
			// aapt resource value: 0x7f050046
			public static int invalidDirectoryName = 2131034182;
			
			// aapt resource value: 0x7f0500be
			public static int invalidDomain = 2131034302;
			
			// aapt resource value: 0x7f050057
			public static int invalidFileName = 2131034199;
			
			// aapt resource value: 0x7f0500c4
			public static int invalidFirstName = 2131034308;
			
			// aapt resource value: 0x7f0500b6
			public static int invalidIteration = 2131034294;
			
			// aapt resource value: 0x7f0500c5
			public static int invalidLastName = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public static int invalidLogonName = 2131034310;
			
			// aapt resource value: 0x7f0500bd
			public static int invalidMachine = 2131034301;
			
			// aapt resource value: 0x7f05003c
			public static int invalidName = 2131034172;
			
			// aapt resource value: 0x7f050042
			public static int invalidPassword = 2131034178;
			
			// aapt resource value: 0x7f05003f
			public static int invalidPort = 2131034175;
			
			// aapt resource value: 0x7f050071
			public static int invalidQuery = 2131034225;
			
			// aapt resource value: 0x7f0500b8
			public static int invalidReason = 2131034296;
			
			// aapt resource value: 0x7f05006c
			public static int invalidRows = 2131034220;
			
			// aapt resource value: 0x7f05003e
			public static int invalidServer = 2131034174;
			
			// aapt resource value: 0x7f0500b7
			public static int invalidState = 2131034295;
			
			// aapt resource value: 0x7f05009a
			public static int invalidTFSUrl = 2131034266;
			
			// aapt resource value: 0x7f050039
			public static int invalidTableName = 2131034169;
			
			// aapt resource value: 0x7f05006a
			public static int invalidTheme = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public static int invalidTiles = 2131034219;
			
			// aapt resource value: 0x7f0500b3
			public static int invalidTitle = 2131034291;
			
			// aapt resource value: 0x7f0500ba
			public static int invalidType = 2131034298;
			
			// aapt resource value: 0x7f050041
			public static int invalidUser = 2131034177;
			
			// aapt resource value: 0x7f0500a6
			public static int itemIsNotLocked = 2131034278;
			
			// aapt resource value: 0x7f0500ad
			public static int iteration = 2131034285;
			
			// aapt resource value: 0x7f050054
			public static int last = 2131034196;
			
			// aapt resource value: 0x7f0500c2
			public static int lastName = 2131034306;
			
			// aapt resource value: 0x7f050021
			public static int length = 2131034145;
			
			// aapt resource value: 0x7f050029
			public static int lengthOfTheColumn = 2131034153;
			
			// aapt resource value: 0x7f050062
			public static int lessThan = 2131034210;
			
			// aapt resource value: 0x7f050063
			public static int lessThanOrEqualTo = 2131034211;
			
			// aapt resource value: 0x7f050000
			public static int library_name = 2131034112;
			
			// aapt resource value: 0x7f0500c3
			public static int logonName = 2131034307;
			
			// aapt resource value: 0x7f0500bb
			public static int machine = 2131034299;
			
			// aapt resource value: 0x7f0500c7
			public static int machineStateChanged = 2131034311;
			
			// aapt resource value: 0x7f05003b
			public static int mysqlServer = 2131034171;
			
			// aapt resource value: 0x7f05001c
			public static int mysqlServerOrIPAddress = 2131034140;
			
			// aapt resource value: 0x7f050015
			public static int name = 2131034133;
			
			// aapt resource value: 0x7f050028
			public static int nameOfTheColumn = 2131034152;
			
			// aapt resource value: 0x7f050090
			public static int nameOfTheDatabase = 2131034256;
			
			// aapt resource value: 0x7f0500c0
			public static int nameOfTheDomain = 2131034304;
			
			// aapt resource value: 0x7f050032
			public static int nameOfTheFile = 2131034162;
			
			// aapt resource value: 0x7f050014
			public static int nameOfTheTable = 2131034132;
			
			// aapt resource value: 0x7f0500bf
			public static int nameOrIpAddress = 2131034303;
			
			// aapt resource value: 0x7f0500d5
			public static int newPassword = 2131034325;
			
			// aapt resource value: 0x7f050052
			public static int next = 2131034194;
			
			// aapt resource value: 0x7f050044
			public static int no = 2131034180;
			
			// aapt resource value: 0x7f05003a
			public static int noColumnsDefined = 2131034170;
			
			// aapt resource value: 0x7f050009
			public static int nonquery = 2131034121;
			
			// aapt resource value: 0x7f0500a1
			public static int notCheckedOut = 2131034273;
			
			// aapt resource value: 0x7f050065
			public static int notContains = 2131034213;
			
			// aapt resource value: 0x7f05005f
			public static int notEqualTo = 2131034207;
			
			// aapt resource value: 0x7f050024
			public static int nullable = 2131034148;
			
			// aapt resource value: 0x7f05004b
			public static int ok = 2131034187;
			
			// aapt resource value: 0x7f050097
			public static int openDatabase = 2131034263;
			
			// aapt resource value: 0x7f050073
			public static int openQuery = 2131034227;
			
			// aapt resource value: 0x7f0500a7
			public static int operationCompletedSuccessfully = 2131034279;
			
			// aapt resource value: 0x7f05002e
			public static int operator1 = 2131034158;
			
			// aapt resource value: 0x7f05005d
			public static int or = 2131034205;
			
			// aapt resource value: 0x7f05008b
			public static int oracle = 2131034251;
			
			// aapt resource value: 0x7f05001a
			public static int password = 2131034138;
			
			// aapt resource value: 0x7f0500cd
			public static int passwordChangedSuccessfully = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public static int passwordDoesNotMatch = 2131034318;
			
			// aapt resource value: 0x7f05006d
			public static int path = 2131034221;
			
			// aapt resource value: 0x7f050093
			public static int pathOfTheDatabase = 2131034259;
			
			// aapt resource value: 0x7f0500d3
			public static int pleaseFindTheAttachedSourceFile = 2131034323;
			
			// aapt resource value: 0x7f050075
			public static int pleaseFindTheAttachedSqlQueryFile = 2131034229;
			
			// aapt resource value: 0x7f05007a
			public static int pleaseFindTheAttachmentAsCsvFile = 2131034234;
			
			// aapt resource value: 0x7f050079
			public static int pleaseSelectARow = 2131034233;
			
			// aapt resource value: 0x7f05007e
			public static int pleaseTouchStoreButton = 2131034238;
			
			// aapt resource value: 0x7f050017
			public static int port = 2131034135;
			
			// aapt resource value: 0x7f05001f
			public static int portNumber = 2131034143;
			
			// aapt resource value: 0x7f05008d
			public static int postgreSqlServer = 2131034253;
			
			// aapt resource value: 0x7f05008c
			public static int postgreSqlServerOrIP = 2131034252;
			
			// aapt resource value: 0x7f050022
			public static int precision = 2131034146;
			
			// aapt resource value: 0x7f05002a
			public static int precisionOfTheColumn = 2131034154;
			
			// aapt resource value: 0x7f050053
			public static int previous = 2131034195;
			
			// aapt resource value: 0x7f050025
			public static int primarykey = 2131034149;
			
			// aapt resource value: 0x7f050080
			public static int products = 2131034240;
			
			// aapt resource value: 0x7f05007f
			public static int purchases = 2131034239;
			
			// aapt resource value: 0x7f050081
			public static int quarterlySubscription = 2131034241;
			
			// aapt resource value: 0x7f050058
			public static int query = 2131034200;
			
			// aapt resource value: 0x7f050074
			public static int querySavedSuccessfully = 2131034228;
			
			// aapt resource value: 0x7f0500a2
			public static int queueTheBuild = 2131034274;
			
			// aapt resource value: 0x7f05004f
			public static int quickStart = 2131034191;
			
			// aapt resource value: 0x7f0500af
			public static int reason = 2131034287;
			
			// aapt resource value: 0x7f050068
			public static int requestForSupport = 2131034216;
			
			// aapt resource value: 0x7f05000a
			public static int result = 2131034122;
			
			// aapt resource value: 0x7f0500cc
			public static int retype = 2131034316;
			
			// aapt resource value: 0x7f05000e
			public static int rows = 2131034126;
			
			// aapt resource value: 0x7f050003
			public static int run = 2131034115;
			
			// aapt resource value: 0x7f050007
			public static int save = 2131034119;
			
			// aapt resource value: 0x7f050072
			public static int saveQuery = 2131034226;
			
			// aapt resource value: 0x7f050023
			public static int scale = 2131034147;
			
			// aapt resource value: 0x7f05002b
			public static int scaleOfTheColumn = 2131034155;
			
			// aapt resource value: 0x7f05008a
			public static int schema = 2131034250;
			
			// aapt resource value: 0x7f05007b
			public static int search = 2131034235;
			
			// aapt resource value: 0x7f050048
			public static int sendMail = 2131034184;
			
			// aapt resource value: 0x7f050016
			public static int server = 2131034134;
			
			// aapt resource value: 0x7f050067
			public static int settings = 2131034215;
			
			// aapt resource value: 0x7f050056
			public static int sort = 2131034198;
			
			// aapt resource value: 0x7f0500d2
			public static int source = 2131034322;
			
			// aapt resource value: 0x7f050086
			public static int sqlServerInstanceName = 2131034246;
			
			// aapt resource value: 0x7f050089
			public static int sqlserver = 2131034249;
			
			// aapt resource value: 0x7f050033
			public static int ssl = 2131034163;
			
			// aapt resource value: 0x7f050010
			public static int sslvalidation = 2131034128;
			
			// aapt resource value: 0x7f0500ae
			public static int state = 2131034286;
			
			// aapt resource value: 0x7f05000f
			public static int statusbar = 2131034127;
			
			// aapt resource value: 0x7f0500a3
			public static int stopTheBuild = 2131034275;
			
			// aapt resource value: 0x7f050012
			public static int support = 2131034130;
			
			// aapt resource value: 0x7f050004
			public static int table = 2131034116;
			
			// aapt resource value: 0x7f050013
			public static int tablename = 2131034131;
			
			// aapt resource value: 0x7f05007c
			public static int talkingToTheBridge = 2131034236;
			
			// aapt resource value: 0x7f05009b
			public static int tfs = 2131034267;
			
			// aapt resource value: 0x7f050099
			public static int tfsUrl = 2131034265;
			
			// aapt resource value: 0x7f05000c
			public static int theme = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public static int tiles = 2131034125;
			
			// aapt resource value: 0x7f050034
			public static int timeout = 2131034164;
			
			// aapt resource value: 0x7f0500d6
			public static int timeoutError = 2131034326;
			
			// aapt resource value: 0x7f050036
			public static int timeoutValue = 2131034166;
			
			// aapt resource value: 0x7f0500aa
			public static int title = 2131034282;
			
			// aapt resource value: 0x7f0500b1
			public static int titleOfTheWorkItem = 2131034289;
			
			// aapt resource value: 0x7f050020
			public static int type = 2131034144;
			
			// aapt resource value: 0x7f05009f
			public static int undoChangesComplete = 2131034271;
			
			// aapt resource value: 0x7f0500a5
			public static int undoTheSelectedItem = 2131034277;
			
			// aapt resource value: 0x7f0500a4
			public static int unlockTheSelectedItem = 2131034276;
			
			// aapt resource value: 0x7f050084
			public static int unlocked = 2131034244;
			
			// aapt resource value: 0x7f050019
			public static int user = 2131034137;
			
			// aapt resource value: 0x7f0500cb
			public static int userAddedToGroup = 2131034315;
			
			// aapt resource value: 0x7f0500ca
			public static int userCreatedSuccessfully = 2131034314;
			
			// aapt resource value: 0x7f050050
			public static int userGuide = 2131034192;
			
			// aapt resource value: 0x7f05001e
			public static int userId = 2131034142;
			
			// aapt resource value: 0x7f0500c9
			public static int userRemovedFromGroup = 2131034313;
			
			// aapt resource value: 0x7f0500c8
			public static int userRemovedSuccessfully = 2131034312;
			
			// aapt resource value: 0x7f0500cf
			public static int userStateChanged = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public static int userUnlocked = 2131034320;
			
			// aapt resource value: 0x7f05002f
			public static int value = 2131034159;
			
			// aapt resource value: 0x7f050087
			public static int winauth = 2131034247;
			
			// aapt resource value: 0x7f0500a8
			public static int workspaceDeletedSuccessfully = 2131034280;
			
			// aapt resource value: 0x7f0500a9
			public static int workspaceMappingDeletedSuccessfully = 2131034281;
			
			// aapt resource value: 0x7f050082
			public static int yearlySubscription = 2131034242;
			
			// aapt resource value: 0x7f050043
			public static int yes = 2131034179;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f070003
			public static int DialogTheme = 2131165187;
			
			// aapt resource value: 0x7f070001
			public static int MPButton = 2131165185;
			
			// aapt resource value: 0x7f070002
			public static int MPEditText = 2131165186;
			
			// aapt resource value: 0x7f070000
			public static int MPStyle = 2131165184;
			
			// aapt resource value: 0x7f070004
			public static int cursorColor = 2131165188;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f040000
			public static int filepaths = 2130968576;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
