#pragma warning disable 1591

namespace WindowsProg
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::TelroTor.Resource.Boolean.isTablet = global::WindowsProg.Resource.Boolean.isTablet;
			global::TelroTor.Resource.Color.black = global::WindowsProg.Resource.Color.black;
			global::TelroTor.Resource.Color.cyan = global::WindowsProg.Resource.Color.cyan;
			global::TelroTor.Resource.Color.lightgray = global::WindowsProg.Resource.Color.lightgray;
			global::TelroTor.Resource.Color.white = global::WindowsProg.Resource.Color.white;
			global::TelroTor.Resource.Drawable.accessBlack = global::WindowsProg.Resource.Drawable.accessBlack;
			global::TelroTor.Resource.Drawable.activedirectoryBlack = global::WindowsProg.Resource.Drawable.activedirectoryBlack;
			global::TelroTor.Resource.Drawable.adbuiltinBlack = global::WindowsProg.Resource.Drawable.adbuiltinBlack;
			global::TelroTor.Resource.Drawable.adcomputerBlack = global::WindowsProg.Resource.Drawable.adcomputerBlack;
			global::TelroTor.Resource.Drawable.add = global::WindowsProg.Resource.Drawable.add;
			global::TelroTor.Resource.Drawable.addeditdelete = global::WindowsProg.Resource.Drawable.addeditdelete;
			global::TelroTor.Resource.Drawable.addfolder = global::WindowsProg.Resource.Drawable.addfolder;
			global::TelroTor.Resource.Drawable.addmb = global::WindowsProg.Resource.Drawable.addmb;
			global::TelroTor.Resource.Drawable.addreference = global::WindowsProg.Resource.Drawable.addreference;
			global::TelroTor.Resource.Drawable.addtab = global::WindowsProg.Resource.Drawable.addtab;
			global::TelroTor.Resource.Drawable.agentsBlack = global::WindowsProg.Resource.Drawable.agentsBlack;
			global::TelroTor.Resource.Drawable.alertsBlack = global::WindowsProg.Resource.Drawable.alertsBlack;
			global::TelroTor.Resource.Drawable.aliasesBlack = global::WindowsProg.Resource.Drawable.aliasesBlack;
			global::TelroTor.Resource.Drawable.appgroupsBlack = global::WindowsProg.Resource.Drawable.appgroupsBlack;
			global::TelroTor.Resource.Drawable.argumentsBlack = global::WindowsProg.Resource.Drawable.argumentsBlack;
			global::TelroTor.Resource.Drawable.assembliesBlack = global::WindowsProg.Resource.Drawable.assembliesBlack;
			global::TelroTor.Resource.Drawable.auditsBlack = global::WindowsProg.Resource.Drawable.auditsBlack;
			global::TelroTor.Resource.Drawable.backupdevicesBlack = global::WindowsProg.Resource.Drawable.backupdevicesBlack;
			global::TelroTor.Resource.Drawable.bridgeBlack = global::WindowsProg.Resource.Drawable.bridgeBlack;
			global::TelroTor.Resource.Drawable.buildBlack = global::WindowsProg.Resource.Drawable.buildBlack;
			global::TelroTor.Resource.Drawable.buildconfig = global::WindowsProg.Resource.Drawable.buildconfig;
			global::TelroTor.Resource.Drawable.buildvs = global::WindowsProg.Resource.Drawable.buildvs;
			global::TelroTor.Resource.Drawable.Button = global::WindowsProg.Resource.Drawable.Button;
			global::TelroTor.Resource.Drawable.calendar = global::WindowsProg.Resource.Drawable.calendar;
			global::TelroTor.Resource.Drawable.checkin = global::WindowsProg.Resource.Drawable.checkin;
			global::TelroTor.Resource.Drawable.checkout = global::WindowsProg.Resource.Drawable.checkout;
			global::TelroTor.Resource.Drawable.clean = global::WindowsProg.Resource.Drawable.clean;
			global::TelroTor.Resource.Drawable.closesolution = global::WindowsProg.Resource.Drawable.closesolution;
			global::TelroTor.Resource.Drawable.closetab = global::WindowsProg.Resource.Drawable.closetab;
			global::TelroTor.Resource.Drawable.collectionsBlack = global::WindowsProg.Resource.Drawable.collectionsBlack;
			global::TelroTor.Resource.Drawable.columnsBlack = global::WindowsProg.Resource.Drawable.columnsBlack;
			global::TelroTor.Resource.Drawable.constraintsBlack = global::WindowsProg.Resource.Drawable.constraintsBlack;
			global::TelroTor.Resource.Drawable.cursor = global::WindowsProg.Resource.Drawable.cursor;
			global::TelroTor.Resource.Drawable.databaseauditBlack = global::WindowsProg.Resource.Drawable.databaseauditBlack;
			global::TelroTor.Resource.Drawable.databaseBlack = global::WindowsProg.Resource.Drawable.databaseBlack;
			global::TelroTor.Resource.Drawable.databasesBlack = global::WindowsProg.Resource.Drawable.databasesBlack;
			global::TelroTor.Resource.Drawable.db2Black = global::WindowsProg.Resource.Drawable.db2Black;
			global::TelroTor.Resource.Drawable.defaultsBlack = global::WindowsProg.Resource.Drawable.defaultsBlack;
			global::TelroTor.Resource.Drawable.delete = global::WindowsProg.Resource.Drawable.delete;
			global::TelroTor.Resource.Drawable.deletemb = global::WindowsProg.Resource.Drawable.deletemb;
			global::TelroTor.Resource.Drawable.dependency = global::WindowsProg.Resource.Drawable.dependency;
			global::TelroTor.Resource.Drawable.detail = global::WindowsProg.Resource.Drawable.detail;
			global::TelroTor.Resource.Drawable.detailfull = global::WindowsProg.Resource.Drawable.detailfull;
			global::TelroTor.Resource.Drawable.DiamondUpholstery = global::WindowsProg.Resource.Drawable.DiamondUpholstery;
			global::TelroTor.Resource.Drawable.domainsBlack = global::WindowsProg.Resource.Drawable.domainsBlack;
			global::TelroTor.Resource.Drawable.edit = global::WindowsProg.Resource.Drawable.edit;
			global::TelroTor.Resource.Drawable.editmb = global::WindowsProg.Resource.Drawable.editmb;
			global::TelroTor.Resource.Drawable.errorvs = global::WindowsProg.Resource.Drawable.errorvs;
			global::TelroTor.Resource.Drawable.esxBlack = global::WindowsProg.Resource.Drawable.esxBlack;
			global::TelroTor.Resource.Drawable.eventlogsBlack = global::WindowsProg.Resource.Drawable.eventlogsBlack;
			global::TelroTor.Resource.Drawable.exit = global::WindowsProg.Resource.Drawable.exit;
			global::TelroTor.Resource.Drawable.expandcollapse = global::WindowsProg.Resource.Drawable.expandcollapse;
			global::TelroTor.Resource.Drawable.explorer = global::WindowsProg.Resource.Drawable.explorer;
			global::TelroTor.Resource.Drawable.explorerdoc = global::WindowsProg.Resource.Drawable.explorerdoc;
			global::TelroTor.Resource.Drawable.FabricPlaid = global::WindowsProg.Resource.Drawable.FabricPlaid;
			global::TelroTor.Resource.Drawable.fail = global::WindowsProg.Resource.Drawable.fail;
			global::TelroTor.Resource.Drawable.fileascxBlack = global::WindowsProg.Resource.Drawable.fileascxBlack;
			global::TelroTor.Resource.Drawable.fileaspxBlack = global::WindowsProg.Resource.Drawable.fileaspxBlack;
			global::TelroTor.Resource.Drawable.fileconfigBlack = global::WindowsProg.Resource.Drawable.fileconfigBlack;
			global::TelroTor.Resource.Drawable.filecsharpBlack = global::WindowsProg.Resource.Drawable.filecsharpBlack;
			global::TelroTor.Resource.Drawable.filecssBlack = global::WindowsProg.Resource.Drawable.filecssBlack;
			global::TelroTor.Resource.Drawable.fileimageBlack = global::WindowsProg.Resource.Drawable.fileimageBlack;
			global::TelroTor.Resource.Drawable.fileprojectBlack = global::WindowsProg.Resource.Drawable.fileprojectBlack;
			global::TelroTor.Resource.Drawable.filereferenceBlack = global::WindowsProg.Resource.Drawable.filereferenceBlack;
			global::TelroTor.Resource.Drawable.filescriptBlack = global::WindowsProg.Resource.Drawable.filescriptBlack;
			global::TelroTor.Resource.Drawable.filevbBlack = global::WindowsProg.Resource.Drawable.filevbBlack;
			global::TelroTor.Resource.Drawable.filter = global::WindowsProg.Resource.Drawable.filter;
			global::TelroTor.Resource.Drawable.filtermb = global::WindowsProg.Resource.Drawable.filtermb;
			global::TelroTor.Resource.Drawable.filtermetroBlack = global::WindowsProg.Resource.Drawable.filtermetroBlack;
			global::TelroTor.Resource.Drawable.first = global::WindowsProg.Resource.Drawable.first;
			global::TelroTor.Resource.Drawable.firstmb = global::WindowsProg.Resource.Drawable.firstmb;
			global::TelroTor.Resource.Drawable.formsBlack = global::WindowsProg.Resource.Drawable.formsBlack;
			global::TelroTor.Resource.Drawable.functionsBlack = global::WindowsProg.Resource.Drawable.functionsBlack;
			global::TelroTor.Resource.Drawable.GreyWashWall = global::WindowsProg.Resource.Drawable.GreyWashWall;
			global::TelroTor.Resource.Drawable.groupsBlack = global::WindowsProg.Resource.Drawable.groupsBlack;
			global::TelroTor.Resource.Drawable.help = global::WindowsProg.Resource.Drawable.help;
			global::TelroTor.Resource.Drawable.history = global::WindowsProg.Resource.Drawable.history;
			global::TelroTor.Resource.Drawable.home = global::WindowsProg.Resource.Drawable.home;
			global::TelroTor.Resource.Drawable.hypervisorBlack = global::WindowsProg.Resource.Drawable.hypervisorBlack;
			global::TelroTor.Resource.Drawable.iisapplicationpoolBlack = global::WindowsProg.Resource.Drawable.iisapplicationpoolBlack;
			global::TelroTor.Resource.Drawable.iisapplicationsBlack = global::WindowsProg.Resource.Drawable.iisapplicationsBlack;
			global::TelroTor.Resource.Drawable.iisBlack = global::WindowsProg.Resource.Drawable.iisBlack;
			global::TelroTor.Resource.Drawable.iissiteBlack = global::WindowsProg.Resource.Drawable.iissiteBlack;
			global::TelroTor.Resource.Drawable.indexesBlack = global::WindowsProg.Resource.Drawable.indexesBlack;
			global::TelroTor.Resource.Drawable.infoBlack = global::WindowsProg.Resource.Drawable.infoBlack;
			global::TelroTor.Resource.Drawable.labelsBlack = global::WindowsProg.Resource.Drawable.labelsBlack;
			global::TelroTor.Resource.Drawable.last = global::WindowsProg.Resource.Drawable.last;
			global::TelroTor.Resource.Drawable.lastmb = global::WindowsProg.Resource.Drawable.lastmb;
			global::TelroTor.Resource.Drawable.logsBlack = global::WindowsProg.Resource.Drawable.logsBlack;
			global::TelroTor.Resource.Drawable.macrosBlack = global::WindowsProg.Resource.Drawable.macrosBlack;
			global::TelroTor.Resource.Drawable.mail = global::WindowsProg.Resource.Drawable.mail;
			global::TelroTor.Resource.Drawable.managementBlack = global::WindowsProg.Resource.Drawable.managementBlack;
			global::TelroTor.Resource.Drawable.metrodisclosureBlack = global::WindowsProg.Resource.Drawable.metrodisclosureBlack;
			global::TelroTor.Resource.Drawable.metrodisclosuresmallBlack = global::WindowsProg.Resource.Drawable.metrodisclosuresmallBlack;
			global::TelroTor.Resource.Drawable.modulesBlack = global::WindowsProg.Resource.Drawable.modulesBlack;
			global::TelroTor.Resource.Drawable.mysqlBlack = global::WindowsProg.Resource.Drawable.mysqlBlack;
			global::TelroTor.Resource.Drawable.newitem = global::WindowsProg.Resource.Drawable.newitem;
			global::TelroTor.Resource.Drawable.newproject = global::WindowsProg.Resource.Drawable.newproject;
			global::TelroTor.Resource.Drawable.newsolution = global::WindowsProg.Resource.Drawable.newsolution;
			global::TelroTor.Resource.Drawable.next = global::WindowsProg.Resource.Drawable.next;
			global::TelroTor.Resource.Drawable.nextmb = global::WindowsProg.Resource.Drawable.nextmb;
			global::TelroTor.Resource.Drawable.Noisy = global::WindowsProg.Resource.Drawable.Noisy;
			global::TelroTor.Resource.Drawable.note = global::WindowsProg.Resource.Drawable.note;
			global::TelroTor.Resource.Drawable.objectsBlack = global::WindowsProg.Resource.Drawable.objectsBlack;
			global::TelroTor.Resource.Drawable.odependencyBlack = global::WindowsProg.Resource.Drawable.odependencyBlack;
			global::TelroTor.Resource.Drawable.open = global::WindowsProg.Resource.Drawable.open;
			global::TelroTor.Resource.Drawable.opensolution = global::WindowsProg.Resource.Drawable.opensolution;
			global::TelroTor.Resource.Drawable.oracleBlack = global::WindowsProg.Resource.Drawable.oracleBlack;
			global::TelroTor.Resource.Drawable.oreferenceBlack = global::WindowsProg.Resource.Drawable.oreferenceBlack;
			global::TelroTor.Resource.Drawable.packagesBlack = global::WindowsProg.Resource.Drawable.packagesBlack;
			global::TelroTor.Resource.Drawable.pass = global::WindowsProg.Resource.Drawable.pass;
			global::TelroTor.Resource.Drawable.pause = global::WindowsProg.Resource.Drawable.pause;
			global::TelroTor.Resource.Drawable.pendingsetsBlack = global::WindowsProg.Resource.Drawable.pendingsetsBlack;
			global::TelroTor.Resource.Drawable.postgresqlBlack = global::WindowsProg.Resource.Drawable.postgresqlBlack;
			global::TelroTor.Resource.Drawable.prev = global::WindowsProg.Resource.Drawable.prev;
			global::TelroTor.Resource.Drawable.prevmb = global::WindowsProg.Resource.Drawable.prevmb;
			global::TelroTor.Resource.Drawable.proceduresBlack = global::WindowsProg.Resource.Drawable.proceduresBlack;
			global::TelroTor.Resource.Drawable.projectsBlack = global::WindowsProg.Resource.Drawable.projectsBlack;
			global::TelroTor.Resource.Drawable.queriesBlack = global::WindowsProg.Resource.Drawable.queriesBlack;
			global::TelroTor.Resource.Drawable.query = global::WindowsProg.Resource.Drawable.query;
			global::TelroTor.Resource.Drawable.quickstart = global::WindowsProg.Resource.Drawable.quickstart;
			global::TelroTor.Resource.Drawable.rebuildvs = global::WindowsProg.Resource.Drawable.rebuildvs;
			global::TelroTor.Resource.Drawable.reference = global::WindowsProg.Resource.Drawable.reference;
			global::TelroTor.Resource.Drawable.reflectorvs = global::WindowsProg.Resource.Drawable.reflectorvs;
			global::TelroTor.Resource.Drawable.reflectorvsmBlack = global::WindowsProg.Resource.Drawable.reflectorvsmBlack;
			global::TelroTor.Resource.Drawable.refresh = global::WindowsProg.Resource.Drawable.refresh;
			global::TelroTor.Resource.Drawable.relationsBlack = global::WindowsProg.Resource.Drawable.relationsBlack;
			global::TelroTor.Resource.Drawable.reportsBlack = global::WindowsProg.Resource.Drawable.reportsBlack;
			global::TelroTor.Resource.Drawable.restart = global::WindowsProg.Resource.Drawable.restart;
			global::TelroTor.Resource.Drawable.rulesBlack = global::WindowsProg.Resource.Drawable.rulesBlack;
			global::TelroTor.Resource.Drawable.save = global::WindowsProg.Resource.Drawable.save;
			global::TelroTor.Resource.Drawable.schemasBlack = global::WindowsProg.Resource.Drawable.schemasBlack;
			global::TelroTor.Resource.Drawable.script = global::WindowsProg.Resource.Drawable.script;
			global::TelroTor.Resource.Drawable.search = global::WindowsProg.Resource.Drawable.search;
			global::TelroTor.Resource.Drawable.securitiesBlack = global::WindowsProg.Resource.Drawable.securitiesBlack;
			global::TelroTor.Resource.Drawable.sequencesBlack = global::WindowsProg.Resource.Drawable.sequencesBlack;
			global::TelroTor.Resource.Drawable.serverauditspecsBlack = global::WindowsProg.Resource.Drawable.serverauditspecsBlack;
			global::TelroTor.Resource.Drawable.servicesBlack = global::WindowsProg.Resource.Drawable.servicesBlack;
			global::TelroTor.Resource.Drawable.settings = global::WindowsProg.Resource.Drawable.settings;
			global::TelroTor.Resource.Drawable.shelvesetsBlack = global::WindowsProg.Resource.Drawable.shelvesetsBlack;
			global::TelroTor.Resource.Drawable.size = global::WindowsProg.Resource.Drawable.size;
			global::TelroTor.Resource.Drawable.sort = global::WindowsProg.Resource.Drawable.sort;
			global::TelroTor.Resource.Drawable.sortmb = global::WindowsProg.Resource.Drawable.sortmb;
			global::TelroTor.Resource.Drawable.sortmetroBlack = global::WindowsProg.Resource.Drawable.sortmetroBlack;
			global::TelroTor.Resource.Drawable.sourcecontrolBlack = global::WindowsProg.Resource.Drawable.sourcecontrolBlack;
			global::TelroTor.Resource.Drawable.sqlserverBlack = global::WindowsProg.Resource.Drawable.sqlserverBlack;
			global::TelroTor.Resource.Drawable.start = global::WindowsProg.Resource.Drawable.start;
			global::TelroTor.Resource.Drawable.startmb = global::WindowsProg.Resource.Drawable.startmb;
			global::TelroTor.Resource.Drawable.statisticsBlack = global::WindowsProg.Resource.Drawable.statisticsBlack;
			global::TelroTor.Resource.Drawable.stop = global::WindowsProg.Resource.Drawable.stop;
			global::TelroTor.Resource.Drawable.store = global::WindowsProg.Resource.Drawable.store;
			global::TelroTor.Resource.Drawable.SubtleStripes = global::WindowsProg.Resource.Drawable.SubtleStripes;
			global::TelroTor.Resource.Drawable.suspend = global::WindowsProg.Resource.Drawable.suspend;
			global::TelroTor.Resource.Drawable.tablesBlack = global::WindowsProg.Resource.Drawable.tablesBlack;
			global::TelroTor.Resource.Drawable.tablespacesBlack = global::WindowsProg.Resource.Drawable.tablespacesBlack;
			global::TelroTor.Resource.Drawable.TexturedPaper = global::WindowsProg.Resource.Drawable.TexturedPaper;
			global::TelroTor.Resource.Drawable.tfsBlack = global::WindowsProg.Resource.Drawable.tfsBlack;
			global::TelroTor.Resource.Drawable.thistoryBlack = global::WindowsProg.Resource.Drawable.thistoryBlack;
			global::TelroTor.Resource.Drawable.TinyGrid = global::WindowsProg.Resource.Drawable.TinyGrid;
			global::TelroTor.Resource.Drawable.triggersBlack = global::WindowsProg.Resource.Drawable.triggersBlack;
			global::TelroTor.Resource.Drawable.typesBlack = global::WindowsProg.Resource.Drawable.typesBlack;
			global::TelroTor.Resource.Drawable.undo = global::WindowsProg.Resource.Drawable.undo;
			global::TelroTor.Resource.Drawable.unittestBlack = global::WindowsProg.Resource.Drawable.unittestBlack;
			global::TelroTor.Resource.Drawable.unittestsBlack = global::WindowsProg.Resource.Drawable.unittestsBlack;
			global::TelroTor.Resource.Drawable.unittestvs = global::WindowsProg.Resource.Drawable.unittestvs;
			global::TelroTor.Resource.Drawable.unlock = global::WindowsProg.Resource.Drawable.unlock;
			global::TelroTor.Resource.Drawable.userBlack = global::WindowsProg.Resource.Drawable.userBlack;
			global::TelroTor.Resource.Drawable.userenabledisableBlack = global::WindowsProg.Resource.Drawable.userenabledisableBlack;
			global::TelroTor.Resource.Drawable.usersBlack = global::WindowsProg.Resource.Drawable.usersBlack;
			global::TelroTor.Resource.Drawable.usersetpasswordBlack = global::WindowsProg.Resource.Drawable.usersetpasswordBlack;
			global::TelroTor.Resource.Drawable.userunlockBlack = global::WindowsProg.Resource.Drawable.userunlockBlack;
			global::TelroTor.Resource.Drawable.video = global::WindowsProg.Resource.Drawable.video;
			global::TelroTor.Resource.Drawable.viewsBlack = global::WindowsProg.Resource.Drawable.viewsBlack;
			global::TelroTor.Resource.Drawable.WhiteBrickWall = global::WindowsProg.Resource.Drawable.WhiteBrickWall;
			global::TelroTor.Resource.Drawable.WhiteCarbonFiber = global::WindowsProg.Resource.Drawable.WhiteCarbonFiber;
			global::TelroTor.Resource.Drawable.windowsBlack = global::WindowsProg.Resource.Drawable.windowsBlack;
			global::TelroTor.Resource.Drawable.windowvs = global::WindowsProg.Resource.Drawable.windowvs;
			global::TelroTor.Resource.Drawable.workitemqueriesBlack = global::WindowsProg.Resource.Drawable.workitemqueriesBlack;
			global::TelroTor.Resource.Drawable.workitemsBlack = global::WindowsProg.Resource.Drawable.workitemsBlack;
			global::TelroTor.Resource.Drawable.workspaceBlack = global::WindowsProg.Resource.Drawable.workspaceBlack;
			global::TelroTor.Resource.Id.EditTextBridgeServer = global::WindowsProg.Resource.Id.EditTextBridgeServer;
			global::TelroTor.Resource.Id.EditTextCharSet = global::WindowsProg.Resource.Id.EditTextCharSet;
			global::TelroTor.Resource.Id.EditTextComments = global::WindowsProg.Resource.Id.EditTextComments;
			global::TelroTor.Resource.Id.EditTextDBPassword = global::WindowsProg.Resource.Id.EditTextDBPassword;
			global::TelroTor.Resource.Id.EditTextDatabase = global::WindowsProg.Resource.Id.EditTextDatabase;
			global::TelroTor.Resource.Id.EditTextDefault = global::WindowsProg.Resource.Id.EditTextDefault;
			global::TelroTor.Resource.Id.EditTextDetail = global::WindowsProg.Resource.Id.EditTextDetail;
			global::TelroTor.Resource.Id.EditTextDomain = global::WindowsProg.Resource.Id.EditTextDomain;
			global::TelroTor.Resource.Id.EditTextFile = global::WindowsProg.Resource.Id.EditTextFile;
			global::TelroTor.Resource.Id.EditTextFirstName = global::WindowsProg.Resource.Id.EditTextFirstName;
			global::TelroTor.Resource.Id.EditTextLastName = global::WindowsProg.Resource.Id.EditTextLastName;
			global::TelroTor.Resource.Id.EditTextLength = global::WindowsProg.Resource.Id.EditTextLength;
			global::TelroTor.Resource.Id.EditTextLogonName = global::WindowsProg.Resource.Id.EditTextLogonName;
			global::TelroTor.Resource.Id.EditTextMachine = global::WindowsProg.Resource.Id.EditTextMachine;
			global::TelroTor.Resource.Id.EditTextName = global::WindowsProg.Resource.Id.EditTextName;
			global::TelroTor.Resource.Id.EditTextPassword = global::WindowsProg.Resource.Id.EditTextPassword;
			global::TelroTor.Resource.Id.EditTextPort = global::WindowsProg.Resource.Id.EditTextPort;
			global::TelroTor.Resource.Id.EditTextPrecison = global::WindowsProg.Resource.Id.EditTextPrecison;
			global::TelroTor.Resource.Id.EditTextQuery = global::WindowsProg.Resource.Id.EditTextQuery;
			global::TelroTor.Resource.Id.EditTextRetypePassword = global::WindowsProg.Resource.Id.EditTextRetypePassword;
			global::TelroTor.Resource.Id.EditTextRows = global::WindowsProg.Resource.Id.EditTextRows;
			global::TelroTor.Resource.Id.EditTextScale = global::WindowsProg.Resource.Id.EditTextScale;
			global::TelroTor.Resource.Id.EditTextServer = global::WindowsProg.Resource.Id.EditTextServer;
			global::TelroTor.Resource.Id.EditTextSource = global::WindowsProg.Resource.Id.EditTextSource;
			global::TelroTor.Resource.Id.EditTextTFSUrl = global::WindowsProg.Resource.Id.EditTextTFSUrl;
			global::TelroTor.Resource.Id.EditTextTable = global::WindowsProg.Resource.Id.EditTextTable;
			global::TelroTor.Resource.Id.EditTextTiles = global::WindowsProg.Resource.Id.EditTextTiles;
			global::TelroTor.Resource.Id.EditTextTimeout = global::WindowsProg.Resource.Id.EditTextTimeout;
			global::TelroTor.Resource.Id.EditTextTitle = global::WindowsProg.Resource.Id.EditTextTitle;
			global::TelroTor.Resource.Id.EditTextUser = global::WindowsProg.Resource.Id.EditTextUser;
			global::TelroTor.Resource.Id.EditTextValue = global::WindowsProg.Resource.Id.EditTextValue;
			global::TelroTor.Resource.Id.LayoutProduct = global::WindowsProg.Resource.Id.LayoutProduct;
			global::TelroTor.Resource.Id.SpinnerAndOr = global::WindowsProg.Resource.Id.SpinnerAndOr;
			global::TelroTor.Resource.Id.SpinnerArea = global::WindowsProg.Resource.Id.SpinnerArea;
			global::TelroTor.Resource.Id.SpinnerAssignedTo = global::WindowsProg.Resource.Id.SpinnerAssignedTo;
			global::TelroTor.Resource.Id.SpinnerBackground = global::WindowsProg.Resource.Id.SpinnerBackground;
			global::TelroTor.Resource.Id.SpinnerColumn = global::WindowsProg.Resource.Id.SpinnerColumn;
			global::TelroTor.Resource.Id.SpinnerIteration = global::WindowsProg.Resource.Id.SpinnerIteration;
			global::TelroTor.Resource.Id.SpinnerOperator = global::WindowsProg.Resource.Id.SpinnerOperator;
			global::TelroTor.Resource.Id.SpinnerReason = global::WindowsProg.Resource.Id.SpinnerReason;
			global::TelroTor.Resource.Id.SpinnerSchema = global::WindowsProg.Resource.Id.SpinnerSchema;
			global::TelroTor.Resource.Id.SpinnerState = global::WindowsProg.Resource.Id.SpinnerState;
			global::TelroTor.Resource.Id.SpinnerTable = global::WindowsProg.Resource.Id.SpinnerTable;
			global::TelroTor.Resource.Id.SpinnerTheme = global::WindowsProg.Resource.Id.SpinnerTheme;
			global::TelroTor.Resource.Id.SpinnerType = global::WindowsProg.Resource.Id.SpinnerType;
			global::TelroTor.Resource.Id.TeaxViewOperator = global::WindowsProg.Resource.Id.TeaxViewOperator;
			global::TelroTor.Resource.Id.TextViewAndOr = global::WindowsProg.Resource.Id.TextViewAndOr;
			global::TelroTor.Resource.Id.TextViewArea = global::WindowsProg.Resource.Id.TextViewArea;
			global::TelroTor.Resource.Id.TextViewAscending = global::WindowsProg.Resource.Id.TextViewAscending;
			global::TelroTor.Resource.Id.TextViewAssignedTo = global::WindowsProg.Resource.Id.TextViewAssignedTo;
			global::TelroTor.Resource.Id.TextViewAutoIncrement = global::WindowsProg.Resource.Id.TextViewAutoIncrement;
			global::TelroTor.Resource.Id.TextViewBackground = global::WindowsProg.Resource.Id.TextViewBackground;
			global::TelroTor.Resource.Id.TextViewBridgeServer = global::WindowsProg.Resource.Id.TextViewBridgeServer;
			global::TelroTor.Resource.Id.TextViewCharSet = global::WindowsProg.Resource.Id.TextViewCharSet;
			global::TelroTor.Resource.Id.TextViewColumn = global::WindowsProg.Resource.Id.TextViewColumn;
			global::TelroTor.Resource.Id.TextViewDBPassword = global::WindowsProg.Resource.Id.TextViewDBPassword;
			global::TelroTor.Resource.Id.TextViewDatabase = global::WindowsProg.Resource.Id.TextViewDatabase;
			global::TelroTor.Resource.Id.TextViewDebug = global::WindowsProg.Resource.Id.TextViewDebug;
			global::TelroTor.Resource.Id.TextViewDefault = global::WindowsProg.Resource.Id.TextViewDefault;
			global::TelroTor.Resource.Id.TextViewDetail = global::WindowsProg.Resource.Id.TextViewDetail;
			global::TelroTor.Resource.Id.TextViewDomain = global::WindowsProg.Resource.Id.TextViewDomain;
			global::TelroTor.Resource.Id.TextViewFile = global::WindowsProg.Resource.Id.TextViewFile;
			global::TelroTor.Resource.Id.TextViewFirstName = global::WindowsProg.Resource.Id.TextViewFirstName;
			global::TelroTor.Resource.Id.TextViewIdentity = global::WindowsProg.Resource.Id.TextViewIdentity;
			global::TelroTor.Resource.Id.TextViewIteration = global::WindowsProg.Resource.Id.TextViewIteration;
			global::TelroTor.Resource.Id.TextViewLastName = global::WindowsProg.Resource.Id.TextViewLastName;
			global::TelroTor.Resource.Id.TextViewLength = global::WindowsProg.Resource.Id.TextViewLength;
			global::TelroTor.Resource.Id.TextViewLogonName = global::WindowsProg.Resource.Id.TextViewLogonName;
			global::TelroTor.Resource.Id.TextViewMachine = global::WindowsProg.Resource.Id.TextViewMachine;
			global::TelroTor.Resource.Id.TextViewName = global::WindowsProg.Resource.Id.TextViewName;
			global::TelroTor.Resource.Id.TextViewNonQuery = global::WindowsProg.Resource.Id.TextViewNonQuery;
			global::TelroTor.Resource.Id.TextViewNullable = global::WindowsProg.Resource.Id.TextViewNullable;
			global::TelroTor.Resource.Id.TextViewOutput = global::WindowsProg.Resource.Id.TextViewOutput;
			global::TelroTor.Resource.Id.TextViewPassword = global::WindowsProg.Resource.Id.TextViewPassword;
			global::TelroTor.Resource.Id.TextViewPort = global::WindowsProg.Resource.Id.TextViewPort;
			global::TelroTor.Resource.Id.TextViewPrecision = global::WindowsProg.Resource.Id.TextViewPrecision;
			global::TelroTor.Resource.Id.TextViewPrimaryKey = global::WindowsProg.Resource.Id.TextViewPrimaryKey;
			global::TelroTor.Resource.Id.TextViewReason = global::WindowsProg.Resource.Id.TextViewReason;
			global::TelroTor.Resource.Id.TextViewResult = global::WindowsProg.Resource.Id.TextViewResult;
			global::TelroTor.Resource.Id.TextViewRetypePassword = global::WindowsProg.Resource.Id.TextViewRetypePassword;
			global::TelroTor.Resource.Id.TextViewRows = global::WindowsProg.Resource.Id.TextViewRows;
			global::TelroTor.Resource.Id.TextViewSSL = global::WindowsProg.Resource.Id.TextViewSSL;
			global::TelroTor.Resource.Id.TextViewSSLValidation = global::WindowsProg.Resource.Id.TextViewSSLValidation;
			global::TelroTor.Resource.Id.TextViewScale = global::WindowsProg.Resource.Id.TextViewScale;
			global::TelroTor.Resource.Id.TextViewSchema = global::WindowsProg.Resource.Id.TextViewSchema;
			global::TelroTor.Resource.Id.TextViewServer = global::WindowsProg.Resource.Id.TextViewServer;
			global::TelroTor.Resource.Id.TextViewState = global::WindowsProg.Resource.Id.TextViewState;
			global::TelroTor.Resource.Id.TextViewStatusBar = global::WindowsProg.Resource.Id.TextViewStatusBar;
			global::TelroTor.Resource.Id.TextViewTFSUrl = global::WindowsProg.Resource.Id.TextViewTFSUrl;
			global::TelroTor.Resource.Id.TextViewTable = global::WindowsProg.Resource.Id.TextViewTable;
			global::TelroTor.Resource.Id.TextViewTheme = global::WindowsProg.Resource.Id.TextViewTheme;
			global::TelroTor.Resource.Id.TextViewTiles = global::WindowsProg.Resource.Id.TextViewTiles;
			global::TelroTor.Resource.Id.TextViewTimeout = global::WindowsProg.Resource.Id.TextViewTimeout;
			global::TelroTor.Resource.Id.TextViewTitle = global::WindowsProg.Resource.Id.TextViewTitle;
			global::TelroTor.Resource.Id.TextViewType = global::WindowsProg.Resource.Id.TextViewType;
			global::TelroTor.Resource.Id.TextViewUser = global::WindowsProg.Resource.Id.TextViewUser;
			global::TelroTor.Resource.Id.TextViewValue = global::WindowsProg.Resource.Id.TextViewValue;
			global::TelroTor.Resource.Id.TextViewWinAuth = global::WindowsProg.Resource.Id.TextViewWinAuth;
			global::TelroTor.Resource.Id.addTab = global::WindowsProg.Resource.Id.addTab;
			global::TelroTor.Resource.Id.buttonBack = global::WindowsProg.Resource.Id.buttonBack;
			global::TelroTor.Resource.Id.buttonBuy = global::WindowsProg.Resource.Id.buttonBuy;
			global::TelroTor.Resource.Id.buttonCancel = global::WindowsProg.Resource.Id.buttonCancel;
			global::TelroTor.Resource.Id.buttonClear = global::WindowsProg.Resource.Id.buttonClear;
			global::TelroTor.Resource.Id.buttonRun = global::WindowsProg.Resource.Id.buttonRun;
			global::TelroTor.Resource.Id.buttonSave = global::WindowsProg.Resource.Id.buttonSave;
			global::TelroTor.Resource.Id.buttonSupport = global::WindowsProg.Resource.Id.buttonSupport;
			global::TelroTor.Resource.Id.buttonTable = global::WindowsProg.Resource.Id.buttonTable;
			global::TelroTor.Resource.Id.checkBoxAscending = global::WindowsProg.Resource.Id.checkBoxAscending;
			global::TelroTor.Resource.Id.checkBoxAutoIncrement = global::WindowsProg.Resource.Id.checkBoxAutoIncrement;
			global::TelroTor.Resource.Id.checkBoxDebug = global::WindowsProg.Resource.Id.checkBoxDebug;
			global::TelroTor.Resource.Id.checkBoxIdentity = global::WindowsProg.Resource.Id.checkBoxIdentity;
			global::TelroTor.Resource.Id.checkBoxNonQuery = global::WindowsProg.Resource.Id.checkBoxNonQuery;
			global::TelroTor.Resource.Id.checkBoxNullable = global::WindowsProg.Resource.Id.checkBoxNullable;
			global::TelroTor.Resource.Id.checkBoxPrimaryKey = global::WindowsProg.Resource.Id.checkBoxPrimaryKey;
			global::TelroTor.Resource.Id.checkBoxSSL = global::WindowsProg.Resource.Id.checkBoxSSL;
			global::TelroTor.Resource.Id.checkBoxSSLValidation = global::WindowsProg.Resource.Id.checkBoxSSLValidation;
			global::TelroTor.Resource.Id.checkBoxStatusBar = global::WindowsProg.Resource.Id.checkBoxStatusBar;
			global::TelroTor.Resource.Id.checkBoxWinAuth = global::WindowsProg.Resource.Id.checkBoxWinAuth;
			global::TelroTor.Resource.Id.commentBar = global::WindowsProg.Resource.Id.commentBar;
			global::TelroTor.Resource.Id.fileBar = global::WindowsProg.Resource.Id.fileBar;
			global::TelroTor.Resource.Id.gridMetro = global::WindowsProg.Resource.Id.gridMetro;
			global::TelroTor.Resource.Id.imageInfo = global::WindowsProg.Resource.Id.imageInfo;
			global::TelroTor.Resource.Id.imageMetro = global::WindowsProg.Resource.Id.imageMetro;
			global::TelroTor.Resource.Id.layoutContent = global::WindowsProg.Resource.Id.layoutContent;
			global::TelroTor.Resource.Id.layoutPurchase = global::WindowsProg.Resource.Id.layoutPurchase;
			global::TelroTor.Resource.Id.layoutSource = global::WindowsProg.Resource.Id.layoutSource;
			global::TelroTor.Resource.Id.layoutStoreRow = global::WindowsProg.Resource.Id.layoutStoreRow;
			global::TelroTor.Resource.Id.listView = global::WindowsProg.Resource.Id.listView;
			global::TelroTor.Resource.Id.listViewScrollView = global::WindowsProg.Resource.Id.listViewScrollView;
			global::TelroTor.Resource.Id.listviewContent = global::WindowsProg.Resource.Id.listviewContent;
			global::TelroTor.Resource.Id.listviewHeader = global::WindowsProg.Resource.Id.listviewHeader;
			global::TelroTor.Resource.Id.mainContent = global::WindowsProg.Resource.Id.mainContent;
			global::TelroTor.Resource.Id.navBar = global::WindowsProg.Resource.Id.navBar;
			global::TelroTor.Resource.Id.pager = global::WindowsProg.Resource.Id.pager;
			global::TelroTor.Resource.Id.resultBar = global::WindowsProg.Resource.Id.resultBar;
			global::TelroTor.Resource.Id.rootLayout = global::WindowsProg.Resource.Id.rootLayout;
			global::TelroTor.Resource.Id.runBar = global::WindowsProg.Resource.Id.runBar;
			global::TelroTor.Resource.Id.searchView = global::WindowsProg.Resource.Id.searchView;
			global::TelroTor.Resource.Id.searchViewBar = global::WindowsProg.Resource.Id.searchViewBar;
			global::TelroTor.Resource.Id.tabBar = global::WindowsProg.Resource.Id.tabBar;
			global::TelroTor.Resource.Id.tabContent = global::WindowsProg.Resource.Id.tabContent;
			global::TelroTor.Resource.Id.tabScrollBar = global::WindowsProg.Resource.Id.tabScrollBar;
			global::TelroTor.Resource.Id.tableBar = global::WindowsProg.Resource.Id.tableBar;
			global::TelroTor.Resource.Id.textMetro = global::WindowsProg.Resource.Id.textMetro;
			global::TelroTor.Resource.Id.title = global::WindowsProg.Resource.Id.title;
			global::TelroTor.Resource.Id.toolbar = global::WindowsProg.Resource.Id.toolbar;
			global::TelroTor.Resource.Id.toolbarScrollView = global::WindowsProg.Resource.Id.toolbarScrollView;
			global::TelroTor.Resource.Id.topBar = global::WindowsProg.Resource.Id.topBar;
			global::TelroTor.Resource.Id.webView = global::WindowsProg.Resource.Id.webView;
			global::TelroTor.Resource.Layout.FragmentAccessDetail = global::WindowsProg.Resource.Layout.FragmentAccessDetail;
			global::TelroTor.Resource.Layout.FragmentBridgeDetail = global::WindowsProg.Resource.Layout.FragmentBridgeDetail;
			global::TelroTor.Resource.Layout.FragmentDB2Detail = global::WindowsProg.Resource.Layout.FragmentDB2Detail;
			global::TelroTor.Resource.Layout.FragmentDirectory = global::WindowsProg.Resource.Layout.FragmentDirectory;
			global::TelroTor.Resource.Layout.FragmentFileBrowser = global::WindowsProg.Resource.Layout.FragmentFileBrowser;
			global::TelroTor.Resource.Layout.FragmentFilterDetail = global::WindowsProg.Resource.Layout.FragmentFilterDetail;
			global::TelroTor.Resource.Layout.FragmentGridList = global::WindowsProg.Resource.Layout.FragmentGridList;
			global::TelroTor.Resource.Layout.FragmentMultiTab = global::WindowsProg.Resource.Layout.FragmentMultiTab;
			global::TelroTor.Resource.Layout.FragmentMySqlColumnDetail = global::WindowsProg.Resource.Layout.FragmentMySqlColumnDetail;
			global::TelroTor.Resource.Layout.FragmentMySqlDetail = global::WindowsProg.Resource.Layout.FragmentMySqlDetail;
			global::TelroTor.Resource.Layout.FragmentMySqlTableAddEdit = global::WindowsProg.Resource.Layout.FragmentMySqlTableAddEdit;
			global::TelroTor.Resource.Layout.FragmentOracleColumnDetail = global::WindowsProg.Resource.Layout.FragmentOracleColumnDetail;
			global::TelroTor.Resource.Layout.FragmentOracleDetail = global::WindowsProg.Resource.Layout.FragmentOracleDetail;
			global::TelroTor.Resource.Layout.FragmentOracleTableAddEdit = global::WindowsProg.Resource.Layout.FragmentOracleTableAddEdit;
			global::TelroTor.Resource.Layout.FragmentPostgreSqlDetail = global::WindowsProg.Resource.Layout.FragmentPostgreSqlDetail;
			global::TelroTor.Resource.Layout.FragmentPreferencesDetail = global::WindowsProg.Resource.Layout.FragmentPreferencesDetail;
			global::TelroTor.Resource.Layout.FragmentQueryContent = global::WindowsProg.Resource.Layout.FragmentQueryContent;
			global::TelroTor.Resource.Layout.FragmentRowDetail = global::WindowsProg.Resource.Layout.FragmentRowDetail;
			global::TelroTor.Resource.Layout.FragmentSortDetail = global::WindowsProg.Resource.Layout.FragmentSortDetail;
			global::TelroTor.Resource.Layout.FragmentSource = global::WindowsProg.Resource.Layout.FragmentSource;
			global::TelroTor.Resource.Layout.FragmentSqlServerColumnDetail = global::WindowsProg.Resource.Layout.FragmentSqlServerColumnDetail;
			global::TelroTor.Resource.Layout.FragmentSqlServerDetail = global::WindowsProg.Resource.Layout.FragmentSqlServerDetail;
			global::TelroTor.Resource.Layout.FragmentSqlServerTableAddEdit = global::WindowsProg.Resource.Layout.FragmentSqlServerTableAddEdit;
			global::TelroTor.Resource.Layout.FragmentTFSDetail = global::WindowsProg.Resource.Layout.FragmentTFSDetail;
			global::TelroTor.Resource.Layout.FragmentTFSWorkItem = global::WindowsProg.Resource.Layout.FragmentTFSWorkItem;
			global::TelroTor.Resource.Layout.FragmentWebView = global::WindowsProg.Resource.Layout.FragmentWebView;
			global::TelroTor.Resource.Layout.FragmentWindowsDetail = global::WindowsProg.Resource.Layout.FragmentWindowsDetail;
			global::TelroTor.Resource.Layout.FragmentWindowsNewPassword = global::WindowsProg.Resource.Layout.FragmentWindowsNewPassword;
			global::TelroTor.Resource.Layout.FragmentWindowsUserDetail = global::WindowsProg.Resource.Layout.FragmentWindowsUserDetail;
			global::TelroTor.Resource.Layout.Main = global::WindowsProg.Resource.Layout.Main;
			global::TelroTor.Resource.Layout.StoreRowView = global::WindowsProg.Resource.Layout.StoreRowView;
			global::TelroTor.Resource.String.UserIsAlreadyUnlocked = global::WindowsProg.Resource.String.UserIsAlreadyUnlocked;
			global::TelroTor.Resource.String.active = global::WindowsProg.Resource.String.active;
			global::TelroTor.Resource.String.add = global::WindowsProg.Resource.String.add;
			global::TelroTor.Resource.String.addTable = global::WindowsProg.Resource.String.addTable;
			global::TelroTor.Resource.String.and = global::WindowsProg.Resource.String.and;
			global::TelroTor.Resource.String.andor = global::WindowsProg.Resource.String.andor;
			global::TelroTor.Resource.String.area = global::WindowsProg.Resource.String.area;
			global::TelroTor.Resource.String.ascending = global::WindowsProg.Resource.String.ascending;
			global::TelroTor.Resource.String.assignedTo = global::WindowsProg.Resource.String.assignedTo;
			global::TelroTor.Resource.String.autoIncrement = global::WindowsProg.Resource.String.autoIncrement;
			global::TelroTor.Resource.String.back = global::WindowsProg.Resource.String.back;
			global::TelroTor.Resource.String.background = global::WindowsProg.Resource.String.background;
			global::TelroTor.Resource.String.bridge = global::WindowsProg.Resource.String.bridge;
			global::TelroTor.Resource.String.bridgeServerNameOrIP = global::WindowsProg.Resource.String.bridgeServerNameOrIP;
			global::TelroTor.Resource.String.cancel = global::WindowsProg.Resource.String.cancel;
			global::TelroTor.Resource.String.characterSet = global::WindowsProg.Resource.String.characterSet;
			global::TelroTor.Resource.String.charset = global::WindowsProg.Resource.String.charset;
			global::TelroTor.Resource.String.checkedInSuccessfully = global::WindowsProg.Resource.String.checkedInSuccessfully;
			global::TelroTor.Resource.String.checkedOutAlready = global::WindowsProg.Resource.String.checkedOutAlready;
			global::TelroTor.Resource.String.checkedOutSuccessfully = global::WindowsProg.Resource.String.checkedOutSuccessfully;
			global::TelroTor.Resource.String.clear = global::WindowsProg.Resource.String.clear;
			global::TelroTor.Resource.String.column = global::WindowsProg.Resource.String.column;
			global::TelroTor.Resource.String.comments = global::WindowsProg.Resource.String.comments;
			global::TelroTor.Resource.String.confirmation = global::WindowsProg.Resource.String.confirmation;
			global::TelroTor.Resource.String.contains = global::WindowsProg.Resource.String.contains;
			global::TelroTor.Resource.String.createDirectory = global::WindowsProg.Resource.String.createDirectory;
			global::TelroTor.Resource.String.database = global::WindowsProg.Resource.String.database;
			global::TelroTor.Resource.String.databasePassword = global::WindowsProg.Resource.String.databasePassword;
			global::TelroTor.Resource.String.datasource = global::WindowsProg.Resource.String.datasource;
			global::TelroTor.Resource.String.db2 = global::WindowsProg.Resource.String.db2;
			global::TelroTor.Resource.String.db2ServerOrIP = global::WindowsProg.Resource.String.db2ServerOrIP;
			global::TelroTor.Resource.String.dbPassword = global::WindowsProg.Resource.String.dbPassword;
			global::TelroTor.Resource.String.debug = global::WindowsProg.Resource.String.debug;
			global::TelroTor.Resource.String.defaultValue = global::WindowsProg.Resource.String.defaultValue;
			global::TelroTor.Resource.String.defaultValueOfTheColumn = global::WindowsProg.Resource.String.defaultValueOfTheColumn;
			global::TelroTor.Resource.String.delete = global::WindowsProg.Resource.String.delete;
			global::TelroTor.Resource.String.deleteRecord = global::WindowsProg.Resource.String.deleteRecord;
			global::TelroTor.Resource.String.descending = global::WindowsProg.Resource.String.descending;
			global::TelroTor.Resource.String.description = global::WindowsProg.Resource.String.description;
			global::TelroTor.Resource.String.detail = global::WindowsProg.Resource.String.detail;
			global::TelroTor.Resource.String.detailOfTheWorkItem = global::WindowsProg.Resource.String.detailOfTheWorkItem;
			global::TelroTor.Resource.String.directory = global::WindowsProg.Resource.String.directory;
			global::TelroTor.Resource.String.directoryAlreadyExists = global::WindowsProg.Resource.String.directoryAlreadyExists;
			global::TelroTor.Resource.String.directoryName = global::WindowsProg.Resource.String.directoryName;
			global::TelroTor.Resource.String.displayName = global::WindowsProg.Resource.String.displayName;
			global::TelroTor.Resource.String.domain = global::WindowsProg.Resource.String.domain;
			global::TelroTor.Resource.String.duplicateEntry = global::WindowsProg.Resource.String.duplicateEntry;
			global::TelroTor.Resource.String.edit = global::WindowsProg.Resource.String.edit;
			global::TelroTor.Resource.String.editTable = global::WindowsProg.Resource.String.editTable;
			global::TelroTor.Resource.String.emailNotConfigured = global::WindowsProg.Resource.String.emailNotConfigured;
			global::TelroTor.Resource.String.equalTo = global::WindowsProg.Resource.String.equalTo;
			global::TelroTor.Resource.String.error = global::WindowsProg.Resource.String.error;
			global::TelroTor.Resource.String.ezConnectString = global::WindowsProg.Resource.String.ezConnectString;
			global::TelroTor.Resource.String.file = global::WindowsProg.Resource.String.file;
			global::TelroTor.Resource.String.fileAlreadyExistsOverwrite = global::WindowsProg.Resource.String.fileAlreadyExistsOverwrite;
			global::TelroTor.Resource.String.fileBrowser = global::WindowsProg.Resource.String.fileBrowser;
			global::TelroTor.Resource.String.fileName = global::WindowsProg.Resource.String.fileName;
			global::TelroTor.Resource.String.filter = global::WindowsProg.Resource.String.filter;
			global::TelroTor.Resource.String.filterValue = global::WindowsProg.Resource.String.filterValue;
			global::TelroTor.Resource.String.first = global::WindowsProg.Resource.String.first;
			global::TelroTor.Resource.String.firstName = global::WindowsProg.Resource.String.firstName;
			global::TelroTor.Resource.String.greaterThan = global::WindowsProg.Resource.String.greaterThan;
			global::TelroTor.Resource.String.greaterThanOrEqualTo = global::WindowsProg.Resource.String.greaterThanOrEqualTo;
			global::TelroTor.Resource.String.information = global::WindowsProg.Resource.String.information;
			global::TelroTor.Resource.String.invalidArea = global::WindowsProg.Resource.String.invalidArea;
			global::TelroTor.Resource.String.invalidAssignedTo = global::WindowsProg.Resource.String.invalidAssignedTo;
			global::TelroTor.Resource.String.invalidBackground = global::WindowsProg.Resource.String.invalidBackground;
			global::TelroTor.Resource.String.invalidBridgeServer = global::WindowsProg.Resource.String.invalidBridgeServer;
			global::TelroTor.Resource.String.invalidCharset = global::WindowsProg.Resource.String.invalidCharset;
			global::TelroTor.Resource.String.invalidData = global::WindowsProg.Resource.String.invalidData;
			global::TelroTor.Resource.String.invalidDataSource = global::WindowsProg.Resource.String.invalidDataSource;
			global::TelroTor.Resource.String.invalidDatabase = global::WindowsProg.Resource.String.invalidDatabase;
			global::TelroTor.Resource.String.invalidDescription = global::WindowsProg.Resource.String.invalidDescription;
			global::TelroTor.Resource.String.invalidDirectoryName = global::WindowsProg.Resource.String.invalidDirectoryName;
			global::TelroTor.Resource.String.invalidDomain = global::WindowsProg.Resource.String.invalidDomain;
			global::TelroTor.Resource.String.invalidFileName = global::WindowsProg.Resource.String.invalidFileName;
			global::TelroTor.Resource.String.invalidFirstName = global::WindowsProg.Resource.String.invalidFirstName;
			global::TelroTor.Resource.String.invalidIteration = global::WindowsProg.Resource.String.invalidIteration;
			global::TelroTor.Resource.String.invalidLastName = global::WindowsProg.Resource.String.invalidLastName;
			global::TelroTor.Resource.String.invalidLogonName = global::WindowsProg.Resource.String.invalidLogonName;
			global::TelroTor.Resource.String.invalidMachine = global::WindowsProg.Resource.String.invalidMachine;
			global::TelroTor.Resource.String.invalidName = global::WindowsProg.Resource.String.invalidName;
			global::TelroTor.Resource.String.invalidPassword = global::WindowsProg.Resource.String.invalidPassword;
			global::TelroTor.Resource.String.invalidPort = global::WindowsProg.Resource.String.invalidPort;
			global::TelroTor.Resource.String.invalidQuery = global::WindowsProg.Resource.String.invalidQuery;
			global::TelroTor.Resource.String.invalidReason = global::WindowsProg.Resource.String.invalidReason;
			global::TelroTor.Resource.String.invalidRows = global::WindowsProg.Resource.String.invalidRows;
			global::TelroTor.Resource.String.invalidServer = global::WindowsProg.Resource.String.invalidServer;
			global::TelroTor.Resource.String.invalidState = global::WindowsProg.Resource.String.invalidState;
			global::TelroTor.Resource.String.invalidTFSUrl = global::WindowsProg.Resource.String.invalidTFSUrl;
			global::TelroTor.Resource.String.invalidTableName = global::WindowsProg.Resource.String.invalidTableName;
			global::TelroTor.Resource.String.invalidTheme = global::WindowsProg.Resource.String.invalidTheme;
			global::TelroTor.Resource.String.invalidTiles = global::WindowsProg.Resource.String.invalidTiles;
			global::TelroTor.Resource.String.invalidTitle = global::WindowsProg.Resource.String.invalidTitle;
			global::TelroTor.Resource.String.invalidType = global::WindowsProg.Resource.String.invalidType;
			global::TelroTor.Resource.String.invalidUser = global::WindowsProg.Resource.String.invalidUser;
			global::TelroTor.Resource.String.itemIsNotLocked = global::WindowsProg.Resource.String.itemIsNotLocked;
			global::TelroTor.Resource.String.iteration = global::WindowsProg.Resource.String.iteration;
			global::TelroTor.Resource.String.last = global::WindowsProg.Resource.String.last;
			global::TelroTor.Resource.String.lastName = global::WindowsProg.Resource.String.lastName;
			global::TelroTor.Resource.String.length = global::WindowsProg.Resource.String.length;
			global::TelroTor.Resource.String.lengthOfTheColumn = global::WindowsProg.Resource.String.lengthOfTheColumn;
			global::TelroTor.Resource.String.lessThan = global::WindowsProg.Resource.String.lessThan;
			global::TelroTor.Resource.String.lessThanOrEqualTo = global::WindowsProg.Resource.String.lessThanOrEqualTo;
			global::TelroTor.Resource.String.library_name = global::WindowsProg.Resource.String.library_name;
			global::TelroTor.Resource.String.logonName = global::WindowsProg.Resource.String.logonName;
			global::TelroTor.Resource.String.machine = global::WindowsProg.Resource.String.machine;
			global::TelroTor.Resource.String.machineStateChanged = global::WindowsProg.Resource.String.machineStateChanged;
			global::TelroTor.Resource.String.mysqlServer = global::WindowsProg.Resource.String.mysqlServer;
			global::TelroTor.Resource.String.mysqlServerOrIPAddress = global::WindowsProg.Resource.String.mysqlServerOrIPAddress;
			global::TelroTor.Resource.String.name = global::WindowsProg.Resource.String.name;
			global::TelroTor.Resource.String.nameOfTheColumn = global::WindowsProg.Resource.String.nameOfTheColumn;
			global::TelroTor.Resource.String.nameOfTheDatabase = global::WindowsProg.Resource.String.nameOfTheDatabase;
			global::TelroTor.Resource.String.nameOfTheDomain = global::WindowsProg.Resource.String.nameOfTheDomain;
			global::TelroTor.Resource.String.nameOfTheFile = global::WindowsProg.Resource.String.nameOfTheFile;
			global::TelroTor.Resource.String.nameOfTheTable = global::WindowsProg.Resource.String.nameOfTheTable;
			global::TelroTor.Resource.String.nameOrIpAddress = global::WindowsProg.Resource.String.nameOrIpAddress;
			global::TelroTor.Resource.String.newPassword = global::WindowsProg.Resource.String.newPassword;
			global::TelroTor.Resource.String.next = global::WindowsProg.Resource.String.next;
			global::TelroTor.Resource.String.no = global::WindowsProg.Resource.String.no;
			global::TelroTor.Resource.String.noColumnsDefined = global::WindowsProg.Resource.String.noColumnsDefined;
			global::TelroTor.Resource.String.nonquery = global::WindowsProg.Resource.String.nonquery;
			global::TelroTor.Resource.String.notCheckedOut = global::WindowsProg.Resource.String.notCheckedOut;
			global::TelroTor.Resource.String.notContains = global::WindowsProg.Resource.String.notContains;
			global::TelroTor.Resource.String.notEqualTo = global::WindowsProg.Resource.String.notEqualTo;
			global::TelroTor.Resource.String.nullable = global::WindowsProg.Resource.String.nullable;
			global::TelroTor.Resource.String.ok = global::WindowsProg.Resource.String.ok;
			global::TelroTor.Resource.String.openDatabase = global::WindowsProg.Resource.String.openDatabase;
			global::TelroTor.Resource.String.openQuery = global::WindowsProg.Resource.String.openQuery;
			global::TelroTor.Resource.String.operationCompletedSuccessfully = global::WindowsProg.Resource.String.operationCompletedSuccessfully;
			global::TelroTor.Resource.String.operator1 = global::WindowsProg.Resource.String.operator1;
			global::TelroTor.Resource.String.or = global::WindowsProg.Resource.String.or;
			global::TelroTor.Resource.String.oracle = global::WindowsProg.Resource.String.oracle;
			global::TelroTor.Resource.String.password = global::WindowsProg.Resource.String.password;
			global::TelroTor.Resource.String.passwordChangedSuccessfully = global::WindowsProg.Resource.String.passwordChangedSuccessfully;
			global::TelroTor.Resource.String.passwordDoesNotMatch = global::WindowsProg.Resource.String.passwordDoesNotMatch;
			global::TelroTor.Resource.String.path = global::WindowsProg.Resource.String.path;
			global::TelroTor.Resource.String.pathOfTheDatabase = global::WindowsProg.Resource.String.pathOfTheDatabase;
			global::TelroTor.Resource.String.pleaseFindTheAttachedSourceFile = global::WindowsProg.Resource.String.pleaseFindTheAttachedSourceFile;
			global::TelroTor.Resource.String.pleaseFindTheAttachedSqlQueryFile = global::WindowsProg.Resource.String.pleaseFindTheAttachedSqlQueryFile;
			global::TelroTor.Resource.String.pleaseFindTheAttachmentAsCsvFile = global::WindowsProg.Resource.String.pleaseFindTheAttachmentAsCsvFile;
			global::TelroTor.Resource.String.pleaseSelectARow = global::WindowsProg.Resource.String.pleaseSelectARow;
			global::TelroTor.Resource.String.pleaseTouchStoreButton = global::WindowsProg.Resource.String.pleaseTouchStoreButton;
			global::TelroTor.Resource.String.port = global::WindowsProg.Resource.String.port;
			global::TelroTor.Resource.String.portNumber = global::WindowsProg.Resource.String.portNumber;
			global::TelroTor.Resource.String.postgreSqlServer = global::WindowsProg.Resource.String.postgreSqlServer;
			global::TelroTor.Resource.String.postgreSqlServerOrIP = global::WindowsProg.Resource.String.postgreSqlServerOrIP;
			global::TelroTor.Resource.String.precision = global::WindowsProg.Resource.String.precision;
			global::TelroTor.Resource.String.precisionOfTheColumn = global::WindowsProg.Resource.String.precisionOfTheColumn;
			global::TelroTor.Resource.String.previous = global::WindowsProg.Resource.String.previous;
			global::TelroTor.Resource.String.primarykey = global::WindowsProg.Resource.String.primarykey;
			global::TelroTor.Resource.String.products = global::WindowsProg.Resource.String.products;
			global::TelroTor.Resource.String.purchases = global::WindowsProg.Resource.String.purchases;
			global::TelroTor.Resource.String.quarterlySubscription = global::WindowsProg.Resource.String.quarterlySubscription;
			global::TelroTor.Resource.String.query = global::WindowsProg.Resource.String.query;
			global::TelroTor.Resource.String.querySavedSuccessfully = global::WindowsProg.Resource.String.querySavedSuccessfully;
			global::TelroTor.Resource.String.queueTheBuild = global::WindowsProg.Resource.String.queueTheBuild;
			global::TelroTor.Resource.String.quickStart = global::WindowsProg.Resource.String.quickStart;
			global::TelroTor.Resource.String.reason = global::WindowsProg.Resource.String.reason;
			global::TelroTor.Resource.String.requestForSupport = global::WindowsProg.Resource.String.requestForSupport;
			global::TelroTor.Resource.String.result = global::WindowsProg.Resource.String.result;
			global::TelroTor.Resource.String.retype = global::WindowsProg.Resource.String.retype;
			global::TelroTor.Resource.String.rows = global::WindowsProg.Resource.String.rows;
			global::TelroTor.Resource.String.run = global::WindowsProg.Resource.String.run;
			global::TelroTor.Resource.String.save = global::WindowsProg.Resource.String.save;
			global::TelroTor.Resource.String.saveQuery = global::WindowsProg.Resource.String.saveQuery;
			global::TelroTor.Resource.String.scale = global::WindowsProg.Resource.String.scale;
			global::TelroTor.Resource.String.scaleOfTheColumn = global::WindowsProg.Resource.String.scaleOfTheColumn;
			global::TelroTor.Resource.String.schema = global::WindowsProg.Resource.String.schema;
			global::TelroTor.Resource.String.search = global::WindowsProg.Resource.String.search;
			global::TelroTor.Resource.String.sendMail = global::WindowsProg.Resource.String.sendMail;
			global::TelroTor.Resource.String.server = global::WindowsProg.Resource.String.server;
			global::TelroTor.Resource.String.settings = global::WindowsProg.Resource.String.settings;
			global::TelroTor.Resource.String.sort = global::WindowsProg.Resource.String.sort;
			global::TelroTor.Resource.String.source = global::WindowsProg.Resource.String.source;
			global::TelroTor.Resource.String.sqlServerInstanceName = global::WindowsProg.Resource.String.sqlServerInstanceName;
			global::TelroTor.Resource.String.sqlserver = global::WindowsProg.Resource.String.sqlserver;
			global::TelroTor.Resource.String.ssl = global::WindowsProg.Resource.String.ssl;
			global::TelroTor.Resource.String.sslvalidation = global::WindowsProg.Resource.String.sslvalidation;
			global::TelroTor.Resource.String.state = global::WindowsProg.Resource.String.state;
			global::TelroTor.Resource.String.statusbar = global::WindowsProg.Resource.String.statusbar;
			global::TelroTor.Resource.String.stopTheBuild = global::WindowsProg.Resource.String.stopTheBuild;
			global::TelroTor.Resource.String.support = global::WindowsProg.Resource.String.support;
			global::TelroTor.Resource.String.table = global::WindowsProg.Resource.String.table;
			global::TelroTor.Resource.String.tablename = global::WindowsProg.Resource.String.tablename;
			global::TelroTor.Resource.String.talkingToTheBridge = global::WindowsProg.Resource.String.talkingToTheBridge;
			global::TelroTor.Resource.String.tfs = global::WindowsProg.Resource.String.tfs;
			global::TelroTor.Resource.String.tfsUrl = global::WindowsProg.Resource.String.tfsUrl;
			global::TelroTor.Resource.String.theme = global::WindowsProg.Resource.String.theme;
			global::TelroTor.Resource.String.tiles = global::WindowsProg.Resource.String.tiles;
			global::TelroTor.Resource.String.timeout = global::WindowsProg.Resource.String.timeout;
			global::TelroTor.Resource.String.timeoutError = global::WindowsProg.Resource.String.timeoutError;
			global::TelroTor.Resource.String.timeoutValue = global::WindowsProg.Resource.String.timeoutValue;
			global::TelroTor.Resource.String.title = global::WindowsProg.Resource.String.title;
			global::TelroTor.Resource.String.titleOfTheWorkItem = global::WindowsProg.Resource.String.titleOfTheWorkItem;
			global::TelroTor.Resource.String.type = global::WindowsProg.Resource.String.type;
			global::TelroTor.Resource.String.undoChangesComplete = global::WindowsProg.Resource.String.undoChangesComplete;
			global::TelroTor.Resource.String.undoTheSelectedItem = global::WindowsProg.Resource.String.undoTheSelectedItem;
			global::TelroTor.Resource.String.unlockTheSelectedItem = global::WindowsProg.Resource.String.unlockTheSelectedItem;
			global::TelroTor.Resource.String.unlocked = global::WindowsProg.Resource.String.unlocked;
			global::TelroTor.Resource.String.user = global::WindowsProg.Resource.String.user;
			global::TelroTor.Resource.String.userAddedToGroup = global::WindowsProg.Resource.String.userAddedToGroup;
			global::TelroTor.Resource.String.userCreatedSuccessfully = global::WindowsProg.Resource.String.userCreatedSuccessfully;
			global::TelroTor.Resource.String.userGuide = global::WindowsProg.Resource.String.userGuide;
			global::TelroTor.Resource.String.userId = global::WindowsProg.Resource.String.userId;
			global::TelroTor.Resource.String.userRemovedFromGroup = global::WindowsProg.Resource.String.userRemovedFromGroup;
			global::TelroTor.Resource.String.userRemovedSuccessfully = global::WindowsProg.Resource.String.userRemovedSuccessfully;
			global::TelroTor.Resource.String.userStateChanged = global::WindowsProg.Resource.String.userStateChanged;
			global::TelroTor.Resource.String.userUnlocked = global::WindowsProg.Resource.String.userUnlocked;
			global::TelroTor.Resource.String.value = global::WindowsProg.Resource.String.value;
			global::TelroTor.Resource.String.winauth = global::WindowsProg.Resource.String.winauth;
			global::TelroTor.Resource.String.workspaceDeletedSuccessfully = global::WindowsProg.Resource.String.workspaceDeletedSuccessfully;
			global::TelroTor.Resource.String.workspaceMappingDeletedSuccessfully = global::WindowsProg.Resource.String.workspaceMappingDeletedSuccessfully;
			global::TelroTor.Resource.String.yearlySubscription = global::WindowsProg.Resource.String.yearlySubscription;
			global::TelroTor.Resource.String.yes = global::WindowsProg.Resource.String.yes;
			global::TelroTor.Resource.Style.DialogTheme = global::WindowsProg.Resource.Style.DialogTheme;
			global::TelroTor.Resource.Style.MPButton = global::WindowsProg.Resource.Style.MPButton;
			global::TelroTor.Resource.Style.MPEditText = global::WindowsProg.Resource.Style.MPEditText;
			global::TelroTor.Resource.Style.MPStyle = global::WindowsProg.Resource.Style.MPStyle;
			global::TelroTor.Resource.Style.cursorColor = global::WindowsProg.Resource.Style.cursorColor;
			global::TelroTor.Resource.Xml.filepaths = global::WindowsProg.Resource.Xml.filepaths;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::WindowsProg.Resource.String.library_name;
		}
		
		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute()
			{
			}
		}
		
		public partial class Boolean
		{
			
			// aapt resource value: 0x7f090000
			public const int isTablet = 2131296256;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f070002
			public const int black = 2131165186;
			
			// aapt resource value: 0x7f070001
			public const int cyan = 2131165185;
			
			// aapt resource value: 0x7f070003
			public const int lightgray = 2131165187;
			
			// aapt resource value: 0x7f070000
			public const int white = 2131165184;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int accessBlack = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int activedirectoryBlack = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int adbuiltinBlack = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int adcomputerBlack = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int add = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int addeditdelete = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int addfolder = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int addmb = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int addreference = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int addtab = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int agentsBlack = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int alertsBlack = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int aliasesBlack = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int appgroupsBlack = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int argumentsBlack = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int assembliesBlack = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int auditsBlack = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int backupdevicesBlack = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int bridgeBlack = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int buildBlack = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int buildconfig = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int buildvs = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int Button = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int calendar = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int checkin = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int checkout = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int clean = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int closesolution = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int closetab = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int collectionsBlack = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int columnsBlack = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int constraintsBlack = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int cursor = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int databaseauditBlack = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int databaseBlack = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int databasesBlack = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int db2Black = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int defaultsBlack = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int delete = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int deletemb = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int dependency = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int detail = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int detailfull = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int DiamondUpholstery = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int domainsBlack = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int edit = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int editmb = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int errorvs = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int esxBlack = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int eventlogsBlack = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int exit = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int expandcollapse = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int explorer = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int explorerdoc = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int FabricPlaid = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int fail = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int fileascxBlack = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int fileaspxBlack = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int fileconfigBlack = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int filecsharpBlack = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int filecssBlack = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int fileimageBlack = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int fileprojectBlack = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int filereferenceBlack = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int filescriptBlack = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int filevbBlack = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int filter = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int filtermb = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int filtermetroBlack = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int first = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int firstmb = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int formsBlack = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int functionsBlack = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int GreyWashWall = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int groupsBlack = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int help = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int history = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int home = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int hypervisorBlack = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int iisapplicationpoolBlack = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int iisapplicationsBlack = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int iisBlack = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int iissiteBlack = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int indexesBlack = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int infoBlack = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int labelsBlack = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int last = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int lastmb = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int logsBlack = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int macrosBlack = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int mail = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int managementBlack = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int metrodisclosureBlack = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int metrodisclosuresmallBlack = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int modulesBlack = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int mysqlBlack = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int newitem = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int newproject = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int newsolution = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int next = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int nextmb = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int Noisy = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int note = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int objectsBlack = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int odependencyBlack = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int open = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int opensolution = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int oracleBlack = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int oreferenceBlack = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int packagesBlack = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int pass = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int pause = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int pendingsetsBlack = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int postgresqlBlack = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int prev = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int prevmb = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int proceduresBlack = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int projectsBlack = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int queriesBlack = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int query = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int quickstart = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int rebuildvs = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int reference = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int reflectorvs = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int reflectorvsmBlack = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int refresh = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int relationsBlack = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int reportsBlack = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int restart = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int rulesBlack = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int save = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int schemasBlack = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int script = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int search = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int securitiesBlack = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int sequencesBlack = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int serverauditspecsBlack = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int servicesBlack = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int settings = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int shelvesetsBlack = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int size = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int sort = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int sortmb = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int sortmetroBlack = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int sourcecontrolBlack = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int sqlserverBlack = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int start = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int startmb = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int statisticsBlack = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int stop = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int store = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int SubtleStripes = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int suspend = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int tablesBlack = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int tablespacesBlack = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int TexturedPaper = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int tfsBlack = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int thistoryBlack = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int TinyGrid = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int triggersBlack = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int typesBlack = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int undo = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int unittestBlack = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int unittestsBlack = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int unittestvs = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int unlock = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int userBlack = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int userenabledisableBlack = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int usersBlack = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int usersetpasswordBlack = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int userunlockBlack = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int video = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int viewsBlack = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int WhiteBrickWall = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int WhiteCarbonFiber = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int windowsBlack = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int windowvs = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int workitemqueriesBlack = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int workitemsBlack = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int workspaceBlack = 2130837683;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0a000d
			public const int EditTextBridgeServer = 2131361805;
			
			// aapt resource value: 0x7f0a0041
			public const int EditTextCharSet = 2131361857;
			
			// aapt resource value: 0x7f0a0067
			public const int EditTextComments = 2131361895;
			
			// aapt resource value: 0x7f0a0009
			public const int EditTextDBPassword = 2131361801;
			
			// aapt resource value: 0x7f0a0003
			public const int EditTextDatabase = 2131361795;
			
			// aapt resource value: 0x7f0a003f
			public const int EditTextDefault = 2131361855;
			
			// aapt resource value: 0x7f0a0071
			public const int EditTextDetail = 2131361905;
			
			// aapt resource value: 0x7f0a0080
			public const int EditTextDomain = 2131361920;
			
			// aapt resource value: 0x7f0a001b
			public const int EditTextFile = 2131361819;
			
			// aapt resource value: 0x7f0a0084
			public const int EditTextFirstName = 2131361924;
			
			// aapt resource value: 0x7f0a0086
			public const int EditTextLastName = 2131361926;
			
			// aapt resource value: 0x7f0a0033
			public const int EditTextLength = 2131361843;
			
			// aapt resource value: 0x7f0a0088
			public const int EditTextLogonName = 2131361928;
			
			// aapt resource value: 0x7f0a007e
			public const int EditTextMachine = 2131361918;
			
			// aapt resource value: 0x7f0a0001
			public const int EditTextName = 2131361793;
			
			// aapt resource value: 0x7f0a0007
			public const int EditTextPassword = 2131361799;
			
			// aapt resource value: 0x7f0a000f
			public const int EditTextPort = 2131361807;
			
			// aapt resource value: 0x7f0a0035
			public const int EditTextPrecison = 2131361845;
			
			// aapt resource value: 0x7f0a005c
			public const int EditTextQuery = 2131361884;
			
			// aapt resource value: 0x7f0a0082
			public const int EditTextRetypePassword = 2131361922;
			
			// aapt resource value: 0x7f0a004e
			public const int EditTextRows = 2131361870;
			
			// aapt resource value: 0x7f0a0037
			public const int EditTextScale = 2131361847;
			
			// aapt resource value: 0x7f0a0015
			public const int EditTextServer = 2131361813;
			
			// aapt resource value: 0x7f0a0065
			public const int EditTextSource = 2131361893;
			
			// aapt resource value: 0x7f0a006d
			public const int EditTextTFSUrl = 2131361901;
			
			// aapt resource value: 0x7f0a0044
			public const int EditTextTable = 2131361860;
			
			// aapt resource value: 0x7f0a004c
			public const int EditTextTiles = 2131361868;
			
			// aapt resource value: 0x7f0a0013
			public const int EditTextTimeout = 2131361811;
			
			// aapt resource value: 0x7f0a006f
			public const int EditTextTitle = 2131361903;
			
			// aapt resource value: 0x7f0a0005
			public const int EditTextUser = 2131361797;
			
			// aapt resource value: 0x7f0a002a
			public const int EditTextValue = 2131361834;
			
			// aapt resource value: 0x7f0a008f
			public const int LayoutProduct = 2131361935;
			
			// aapt resource value: 0x7f0a0024
			public const int SpinnerAndOr = 2131361828;
			
			// aapt resource value: 0x7f0a0073
			public const int SpinnerArea = 2131361907;
			
			// aapt resource value: 0x7f0a007b
			public const int SpinnerAssignedTo = 2131361915;
			
			// aapt resource value: 0x7f0a0048
			public const int SpinnerBackground = 2131361864;
			
			// aapt resource value: 0x7f0a0026
			public const int SpinnerColumn = 2131361830;
			
			// aapt resource value: 0x7f0a0075
			public const int SpinnerIteration = 2131361909;
			
			// aapt resource value: 0x7f0a0028
			public const int SpinnerOperator = 2131361832;
			
			// aapt resource value: 0x7f0a0079
			public const int SpinnerReason = 2131361913;
			
			// aapt resource value: 0x7f0a006b
			public const int SpinnerSchema = 2131361899;
			
			// aapt resource value: 0x7f0a0077
			public const int SpinnerState = 2131361911;
			
			// aapt resource value: 0x7f0a0018
			public const int SpinnerTable = 2131361816;
			
			// aapt resource value: 0x7f0a004a
			public const int SpinnerTheme = 2131361866;
			
			// aapt resource value: 0x7f0a0031
			public const int SpinnerType = 2131361841;
			
			// aapt resource value: 0x7f0a0027
			public const int TeaxViewOperator = 2131361831;
			
			// aapt resource value: 0x7f0a0023
			public const int TextViewAndOr = 2131361827;
			
			// aapt resource value: 0x7f0a0072
			public const int TextViewArea = 2131361906;
			
			// aapt resource value: 0x7f0a0062
			public const int TextViewAscending = 2131361890;
			
			// aapt resource value: 0x7f0a007a
			public const int TextViewAssignedTo = 2131361914;
			
			// aapt resource value: 0x7f0a003c
			public const int TextViewAutoIncrement = 2131361852;
			
			// aapt resource value: 0x7f0a0047
			public const int TextViewBackground = 2131361863;
			
			// aapt resource value: 0x7f0a000c
			public const int TextViewBridgeServer = 2131361804;
			
			// aapt resource value: 0x7f0a0040
			public const int TextViewCharSet = 2131361856;
			
			// aapt resource value: 0x7f0a0025
			public const int TextViewColumn = 2131361829;
			
			// aapt resource value: 0x7f0a0008
			public const int TextViewDBPassword = 2131361800;
			
			// aapt resource value: 0x7f0a0002
			public const int TextViewDatabase = 2131361794;
			
			// aapt resource value: 0x7f0a0053
			public const int TextViewDebug = 2131361875;
			
			// aapt resource value: 0x7f0a003e
			public const int TextViewDefault = 2131361854;
			
			// aapt resource value: 0x7f0a0070
			public const int TextViewDetail = 2131361904;
			
			// aapt resource value: 0x7f0a007f
			public const int TextViewDomain = 2131361919;
			
			// aapt resource value: 0x7f0a001a
			public const int TextViewFile = 2131361818;
			
			// aapt resource value: 0x7f0a0083
			public const int TextViewFirstName = 2131361923;
			
			// aapt resource value: 0x7f0a0068
			public const int TextViewIdentity = 2131361896;
			
			// aapt resource value: 0x7f0a0074
			public const int TextViewIteration = 2131361908;
			
			// aapt resource value: 0x7f0a0085
			public const int TextViewLastName = 2131361925;
			
			// aapt resource value: 0x7f0a0032
			public const int TextViewLength = 2131361842;
			
			// aapt resource value: 0x7f0a0087
			public const int TextViewLogonName = 2131361927;
			
			// aapt resource value: 0x7f0a007d
			public const int TextViewMachine = 2131361917;
			
			// aapt resource value: 0x7f0a0000
			public const int TextViewName = 2131361792;
			
			// aapt resource value: 0x7f0a0058
			public const int TextViewNonQuery = 2131361880;
			
			// aapt resource value: 0x7f0a0038
			public const int TextViewNullable = 2131361848;
			
			// aapt resource value: 0x7f0a0060
			public const int TextViewOutput = 2131361888;
			
			// aapt resource value: 0x7f0a0006
			public const int TextViewPassword = 2131361798;
			
			// aapt resource value: 0x7f0a000e
			public const int TextViewPort = 2131361806;
			
			// aapt resource value: 0x7f0a0034
			public const int TextViewPrecision = 2131361844;
			
			// aapt resource value: 0x7f0a003a
			public const int TextViewPrimaryKey = 2131361850;
			
			// aapt resource value: 0x7f0a0078
			public const int TextViewReason = 2131361912;
			
			// aapt resource value: 0x7f0a005e
			public const int TextViewResult = 2131361886;
			
			// aapt resource value: 0x7f0a0081
			public const int TextViewRetypePassword = 2131361921;
			
			// aapt resource value: 0x7f0a004d
			public const int TextViewRows = 2131361869;
			
			// aapt resource value: 0x7f0a0010
			public const int TextViewSSL = 2131361808;
			
			// aapt resource value: 0x7f0a0051
			public const int TextViewSSLValidation = 2131361873;
			
			// aapt resource value: 0x7f0a0036
			public const int TextViewScale = 2131361846;
			
			// aapt resource value: 0x7f0a006a
			public const int TextViewSchema = 2131361898;
			
			// aapt resource value: 0x7f0a0014
			public const int TextViewServer = 2131361812;
			
			// aapt resource value: 0x7f0a0076
			public const int TextViewState = 2131361910;
			
			// aapt resource value: 0x7f0a004f
			public const int TextViewStatusBar = 2131361871;
			
			// aapt resource value: 0x7f0a006c
			public const int TextViewTFSUrl = 2131361900;
			
			// aapt resource value: 0x7f0a0043
			public const int TextViewTable = 2131361859;
			
			// aapt resource value: 0x7f0a0049
			public const int TextViewTheme = 2131361865;
			
			// aapt resource value: 0x7f0a004b
			public const int TextViewTiles = 2131361867;
			
			// aapt resource value: 0x7f0a0012
			public const int TextViewTimeout = 2131361810;
			
			// aapt resource value: 0x7f0a006e
			public const int TextViewTitle = 2131361902;
			
			// aapt resource value: 0x7f0a0030
			public const int TextViewType = 2131361840;
			
			// aapt resource value: 0x7f0a0004
			public const int TextViewUser = 2131361796;
			
			// aapt resource value: 0x7f0a0029
			public const int TextViewValue = 2131361833;
			
			// aapt resource value: 0x7f0a0045
			public const int TextViewWinAuth = 2131361861;
			
			// aapt resource value: 0x7f0a002e
			public const int addTab = 2131361838;
			
			// aapt resource value: 0x7f0a0057
			public const int buttonBack = 2131361879;
			
			// aapt resource value: 0x7f0a0094
			public const int buttonBuy = 2131361940;
			
			// aapt resource value: 0x7f0a000b
			public const int buttonCancel = 2131361803;
			
			// aapt resource value: 0x7f0a005a
			public const int buttonClear = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int buttonRun = 2131361883;
			
			// aapt resource value: 0x7f0a000a
			public const int buttonSave = 2131361802;
			
			// aapt resource value: 0x7f0a0055
			public const int buttonSupport = 2131361877;
			
			// aapt resource value: 0x7f0a005f
			public const int buttonTable = 2131361887;
			
			// aapt resource value: 0x7f0a0063
			public const int checkBoxAscending = 2131361891;
			
			// aapt resource value: 0x7f0a003d
			public const int checkBoxAutoIncrement = 2131361853;
			
			// aapt resource value: 0x7f0a0054
			public const int checkBoxDebug = 2131361876;
			
			// aapt resource value: 0x7f0a0069
			public const int checkBoxIdentity = 2131361897;
			
			// aapt resource value: 0x7f0a0059
			public const int checkBoxNonQuery = 2131361881;
			
			// aapt resource value: 0x7f0a0039
			public const int checkBoxNullable = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public const int checkBoxPrimaryKey = 2131361851;
			
			// aapt resource value: 0x7f0a0011
			public const int checkBoxSSL = 2131361809;
			
			// aapt resource value: 0x7f0a0052
			public const int checkBoxSSLValidation = 2131361874;
			
			// aapt resource value: 0x7f0a0050
			public const int checkBoxStatusBar = 2131361872;
			
			// aapt resource value: 0x7f0a0046
			public const int checkBoxWinAuth = 2131361862;
			
			// aapt resource value: 0x7f0a0066
			public const int commentBar = 2131361894;
			
			// aapt resource value: 0x7f0a0019
			public const int fileBar = 2131361817;
			
			// aapt resource value: 0x7f0a0022
			public const int gridMetro = 2131361826;
			
			// aapt resource value: 0x7f0a0092
			public const int imageInfo = 2131361938;
			
			// aapt resource value: 0x7f0a0090
			public const int imageMetro = 2131361936;
			
			// aapt resource value: 0x7f0a0061
			public const int layoutContent = 2131361889;
			
			// aapt resource value: 0x7f0a0093
			public const int layoutPurchase = 2131361939;
			
			// aapt resource value: 0x7f0a0064
			public const int layoutSource = 2131361892;
			
			// aapt resource value: 0x7f0a008e
			public const int layoutStoreRow = 2131361934;
			
			// aapt resource value: 0x7f0a001f
			public const int listView = 2131361823;
			
			// aapt resource value: 0x7f0a001e
			public const int listViewScrollView = 2131361822;
			
			// aapt resource value: 0x7f0a0021
			public const int listviewContent = 2131361825;
			
			// aapt resource value: 0x7f0a0020
			public const int listviewHeader = 2131361824;
			
			// aapt resource value: 0x7f0a008d
			public const int mainContent = 2131361933;
			
			// aapt resource value: 0x7f0a008a
			public const int navBar = 2131361930;
			
			// aapt resource value: 0x7f0a008c
			public const int pager = 2131361932;
			
			// aapt resource value: 0x7f0a005d
			public const int resultBar = 2131361885;
			
			// aapt resource value: 0x7f0a0089
			public const int rootLayout = 2131361929;
			
			// aapt resource value: 0x7f0a0056
			public const int runBar = 2131361878;
			
			// aapt resource value: 0x7f0a0017
			public const int searchView = 2131361815;
			
			// aapt resource value: 0x7f0a0016
			public const int searchViewBar = 2131361814;
			
			// aapt resource value: 0x7f0a002d
			public const int tabBar = 2131361837;
			
			// aapt resource value: 0x7f0a002f
			public const int tabContent = 2131361839;
			
			// aapt resource value: 0x7f0a002c
			public const int tabScrollBar = 2131361836;
			
			// aapt resource value: 0x7f0a0042
			public const int tableBar = 2131361858;
			
			// aapt resource value: 0x7f0a0091
			public const int textMetro = 2131361937;
			
			// aapt resource value: 0x7f0a008b
			public const int title = 2131361931;
			
			// aapt resource value: 0x7f0a001d
			public const int toolbar = 2131361821;
			
			// aapt resource value: 0x7f0a001c
			public const int toolbarScrollView = 2131361820;
			
			// aapt resource value: 0x7f0a002b
			public const int topBar = 2131361835;
			
			// aapt resource value: 0x7f0a007c
			public const int webView = 2131361916;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f040000
			public const int FragmentAccessDetail = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int FragmentBridgeDetail = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int FragmentDB2Detail = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int FragmentDirectory = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int FragmentFileBrowser = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int FragmentFilterDetail = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int FragmentGridList = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int FragmentMultiTab = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int FragmentMySqlColumnDetail = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int FragmentMySqlDetail = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int FragmentMySqlTableAddEdit = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int FragmentOracleColumnDetail = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int FragmentOracleDetail = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int FragmentOracleTableAddEdit = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int FragmentPostgreSqlDetail = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int FragmentPreferencesDetail = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int FragmentQueryContent = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int FragmentRowDetail = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int FragmentSortDetail = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int FragmentSource = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int FragmentSqlServerColumnDetail = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int FragmentSqlServerDetail = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int FragmentSqlServerTableAddEdit = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int FragmentTFSDetail = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int FragmentTFSWorkItem = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int FragmentWebView = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int FragmentWindowsDetail = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int FragmentWindowsNewPassword = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int FragmentWindowsUserDetail = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int Main = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int StoreRowView = 2130968606;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f0600d1
			public const int UserIsAlreadyUnlocked = 2131099857;
			
			// aapt resource value: 0x7f060083
			public const int active = 2131099779;
			
			// aapt resource value: 0x7f06004c
			public const int add = 2131099724;
			
			// aapt resource value: 0x7f060037
			public const int addTable = 2131099703;
			
			// aapt resource value: 0x7f06005c
			public const int and = 2131099740;
			
			// aapt resource value: 0x7f06002d
			public const int andor = 2131099693;
			
			// aapt resource value: 0x7f0600d7
			public const int app_name = 2131099863;
			
			// aapt resource value: 0x7f0600ac
			public const int area = 2131099820;
			
			// aapt resource value: 0x7f060006
			public const int ascending = 2131099654;
			
			// aapt resource value: 0x7f0600b0
			public const int assignedTo = 2131099824;
			
			// aapt resource value: 0x7f060026
			public const int autoIncrement = 2131099686;
			
			// aapt resource value: 0x7f060001
			public const int back = 2131099649;
			
			// aapt resource value: 0x7f06000b
			public const int background = 2131099659;
			
			// aapt resource value: 0x7f06005a
			public const int bridge = 2131099738;
			
			// aapt resource value: 0x7f060035
			public const int bridgeServerNameOrIP = 2131099701;
			
			// aapt resource value: 0x7f060008
			public const int cancel = 2131099656;
			
			// aapt resource value: 0x7f06001d
			public const int characterSet = 2131099677;
			
			// aapt resource value: 0x7f060018
			public const int charset = 2131099672;
			
			// aapt resource value: 0x7f06009e
			public const int checkedInSuccessfully = 2131099806;
			
			// aapt resource value: 0x7f0600a0
			public const int checkedOutAlready = 2131099808;
			
			// aapt resource value: 0x7f06009d
			public const int checkedOutSuccessfully = 2131099805;
			
			// aapt resource value: 0x7f060002
			public const int clear = 2131099650;
			
			// aapt resource value: 0x7f060005
			public const int column = 2131099653;
			
			// aapt resource value: 0x7f06009c
			public const int comments = 2131099804;
			
			// aapt resource value: 0x7f060077
			public const int confirmation = 2131099767;
			
			// aapt resource value: 0x7f060064
			public const int contains = 2131099748;
			
			// aapt resource value: 0x7f06006f
			public const int createDirectory = 2131099759;
			
			// aapt resource value: 0x7f06008e
			public const int database = 2131099790;
			
			// aapt resource value: 0x7f060095
			public const int databasePassword = 2131099797;
			
			// aapt resource value: 0x7f060085
			public const int datasource = 2131099781;
			
			// aapt resource value: 0x7f060091
			public const int db2 = 2131099793;
			
			// aapt resource value: 0x7f06008f
			public const int db2ServerOrIP = 2131099791;
			
			// aapt resource value: 0x7f060094
			public const int dbPassword = 2131099796;
			
			// aapt resource value: 0x7f060011
			public const int debug = 2131099665;
			
			// aapt resource value: 0x7f060027
			public const int defaultValue = 2131099687;
			
			// aapt resource value: 0x7f06002c
			public const int defaultValueOfTheColumn = 2131099692;
			
			// aapt resource value: 0x7f06004e
			public const int delete = 2131099726;
			
			// aapt resource value: 0x7f060078
			public const int deleteRecord = 2131099768;
			
			// aapt resource value: 0x7f060076
			public const int descending = 2131099766;
			
			// aapt resource value: 0x7f0600ab
			public const int description = 2131099819;
			
			// aapt resource value: 0x7f060059
			public const int detail = 2131099737;
			
			// aapt resource value: 0x7f0600b2
			public const int detailOfTheWorkItem = 2131099826;
			
			// aapt resource value: 0x7f06006e
			public const int directory = 2131099758;
			
			// aapt resource value: 0x7f060045
			public const int directoryAlreadyExists = 2131099717;
			
			// aapt resource value: 0x7f0600d4
			public const int directoryName = 2131099860;
			
			// aapt resource value: 0x7f06001b
			public const int displayName = 2131099675;
			
			// aapt resource value: 0x7f0600bc
			public const int domain = 2131099836;
			
			// aapt resource value: 0x7f06003d
			public const int duplicateEntry = 2131099709;
			
			// aapt resource value: 0x7f06004d
			public const int edit = 2131099725;
			
			// aapt resource value: 0x7f060038
			public const int editTable = 2131099704;
			
			// aapt resource value: 0x7f060047
			public const int emailNotConfigured = 2131099719;
			
			// aapt resource value: 0x7f06005e
			public const int equalTo = 2131099742;
			
			// aapt resource value: 0x7f060049
			public const int error = 2131099721;
			
			// aapt resource value: 0x7f060098
			public const int ezConnectString = 2131099800;
			
			// aapt resource value: 0x7f060070
			public const int file = 2131099760;
			
			// aapt resource value: 0x7f06007d
			public const int fileAlreadyExistsOverwrite = 2131099773;
			
			// aapt resource value: 0x7f060096
			public const int fileBrowser = 2131099798;
			
			// aapt resource value: 0x7f060031
			public const int fileName = 2131099697;
			
			// aapt resource value: 0x7f060055
			public const int filter = 2131099733;
			
			// aapt resource value: 0x7f060030
			public const int filterValue = 2131099696;
			
			// aapt resource value: 0x7f060051
			public const int first = 2131099729;
			
			// aapt resource value: 0x7f0600c1
			public const int firstName = 2131099841;
			
			// aapt resource value: 0x7f060060
			public const int greaterThan = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int greaterThanOrEqualTo = 2131099745;
			
			// aapt resource value: 0x7f06004a
			public const int information = 2131099722;
			
			// aapt resource value: 0x7f0600b5
			public const int invalidArea = 2131099829;
			
			// aapt resource value: 0x7f0600b9
			public const int invalidAssignedTo = 2131099833;
			
			// aapt resource value: 0x7f060069
			public const int invalidBackground = 2131099753;
			
			// aapt resource value: 0x7f06005b
			public const int invalidBridgeServer = 2131099739;
			
			// aapt resource value: 0x7f060040
			public const int invalidCharset = 2131099712;
			
			// aapt resource value: 0x7f060066
			public const int invalidData = 2131099750;
			
			// aapt resource value: 0x7f060088
			public const int invalidDataSource = 2131099784;
			
			// aapt resource value: 0x7f060092
			public const int invalidDatabase = 2131099794;
			
			// aapt resource value: 0x7f0600b4
			public const int invalidDescription = 2131099828;
			
			// aapt resource value: 0x7f060046
			public const int invalidDirectoryName = 2131099718;
			
			// aapt resource value: 0x7f0600be
			public const int invalidDomain = 2131099838;
			
			// aapt resource value: 0x7f060057
			public const int invalidFileName = 2131099735;
			
			// aapt resource value: 0x7f0600c4
			public const int invalidFirstName = 2131099844;
			
			// aapt resource value: 0x7f0600b6
			public const int invalidIteration = 2131099830;
			
			// aapt resource value: 0x7f0600c5
			public const int invalidLastName = 2131099845;
			
			// aapt resource value: 0x7f0600c6
			public const int invalidLogonName = 2131099846;
			
			// aapt resource value: 0x7f0600bd
			public const int invalidMachine = 2131099837;
			
			// aapt resource value: 0x7f06003c
			public const int invalidName = 2131099708;
			
			// aapt resource value: 0x7f060042
			public const int invalidPassword = 2131099714;
			
			// aapt resource value: 0x7f06003f
			public const int invalidPort = 2131099711;
			
			// aapt resource value: 0x7f060071
			public const int invalidQuery = 2131099761;
			
			// aapt resource value: 0x7f0600b8
			public const int invalidReason = 2131099832;
			
			// aapt resource value: 0x7f06006c
			public const int invalidRows = 2131099756;
			
			// aapt resource value: 0x7f06003e
			public const int invalidServer = 2131099710;
			
			// aapt resource value: 0x7f0600b7
			public const int invalidState = 2131099831;
			
			// aapt resource value: 0x7f06009a
			public const int invalidTFSUrl = 2131099802;
			
			// aapt resource value: 0x7f060039
			public const int invalidTableName = 2131099705;
			
			// aapt resource value: 0x7f06006a
			public const int invalidTheme = 2131099754;
			
			// aapt resource value: 0x7f06006b
			public const int invalidTiles = 2131099755;
			
			// aapt resource value: 0x7f0600b3
			public const int invalidTitle = 2131099827;
			
			// aapt resource value: 0x7f0600ba
			public const int invalidType = 2131099834;
			
			// aapt resource value: 0x7f060041
			public const int invalidUser = 2131099713;
			
			// aapt resource value: 0x7f0600a6
			public const int itemIsNotLocked = 2131099814;
			
			// aapt resource value: 0x7f0600ad
			public const int iteration = 2131099821;
			
			// aapt resource value: 0x7f060054
			public const int last = 2131099732;
			
			// aapt resource value: 0x7f0600c2
			public const int lastName = 2131099842;
			
			// aapt resource value: 0x7f060021
			public const int length = 2131099681;
			
			// aapt resource value: 0x7f060029
			public const int lengthOfTheColumn = 2131099689;
			
			// aapt resource value: 0x7f060062
			public const int lessThan = 2131099746;
			
			// aapt resource value: 0x7f060063
			public const int lessThanOrEqualTo = 2131099747;
			
			// aapt resource value: 0x7f060000
			public const int library_name = 2131099648;
			
			// aapt resource value: 0x7f0600c3
			public const int logonName = 2131099843;
			
			// aapt resource value: 0x7f0600bb
			public const int machine = 2131099835;
			
			// aapt resource value: 0x7f0600c7
			public const int machineStateChanged = 2131099847;
			
			// aapt resource value: 0x7f06003b
			public const int mysqlServer = 2131099707;
			
			// aapt resource value: 0x7f06001c
			public const int mysqlServerOrIPAddress = 2131099676;
			
			// aapt resource value: 0x7f060015
			public const int name = 2131099669;
			
			// aapt resource value: 0x7f060028
			public const int nameOfTheColumn = 2131099688;
			
			// aapt resource value: 0x7f060090
			public const int nameOfTheDatabase = 2131099792;
			
			// aapt resource value: 0x7f0600c0
			public const int nameOfTheDomain = 2131099840;
			
			// aapt resource value: 0x7f060032
			public const int nameOfTheFile = 2131099698;
			
			// aapt resource value: 0x7f060014
			public const int nameOfTheTable = 2131099668;
			
			// aapt resource value: 0x7f0600bf
			public const int nameOrIpAddress = 2131099839;
			
			// aapt resource value: 0x7f0600d5
			public const int newPassword = 2131099861;
			
			// aapt resource value: 0x7f060052
			public const int next = 2131099730;
			
			// aapt resource value: 0x7f060044
			public const int no = 2131099716;
			
			// aapt resource value: 0x7f06003a
			public const int noColumnsDefined = 2131099706;
			
			// aapt resource value: 0x7f060009
			public const int nonquery = 2131099657;
			
			// aapt resource value: 0x7f0600a1
			public const int notCheckedOut = 2131099809;
			
			// aapt resource value: 0x7f060065
			public const int notContains = 2131099749;
			
			// aapt resource value: 0x7f06005f
			public const int notEqualTo = 2131099743;
			
			// aapt resource value: 0x7f060024
			public const int nullable = 2131099684;
			
			// aapt resource value: 0x7f06004b
			public const int ok = 2131099723;
			
			// aapt resource value: 0x7f060097
			public const int openDatabase = 2131099799;
			
			// aapt resource value: 0x7f060073
			public const int openQuery = 2131099763;
			
			// aapt resource value: 0x7f0600a7
			public const int operationCompletedSuccessfully = 2131099815;
			
			// aapt resource value: 0x7f06002e
			public const int operator1 = 2131099694;
			
			// aapt resource value: 0x7f06005d
			public const int or = 2131099741;
			
			// aapt resource value: 0x7f06008b
			public const int oracle = 2131099787;
			
			// aapt resource value: 0x7f06001a
			public const int password = 2131099674;
			
			// aapt resource value: 0x7f0600cd
			public const int passwordChangedSuccessfully = 2131099853;
			
			// aapt resource value: 0x7f0600ce
			public const int passwordDoesNotMatch = 2131099854;
			
			// aapt resource value: 0x7f06006d
			public const int path = 2131099757;
			
			// aapt resource value: 0x7f060093
			public const int pathOfTheDatabase = 2131099795;
			
			// aapt resource value: 0x7f0600d3
			public const int pleaseFindTheAttachedSourceFile = 2131099859;
			
			// aapt resource value: 0x7f060075
			public const int pleaseFindTheAttachedSqlQueryFile = 2131099765;
			
			// aapt resource value: 0x7f06007a
			public const int pleaseFindTheAttachmentAsCsvFile = 2131099770;
			
			// aapt resource value: 0x7f060079
			public const int pleaseSelectARow = 2131099769;
			
			// aapt resource value: 0x7f06007e
			public const int pleaseTouchStoreButton = 2131099774;
			
			// aapt resource value: 0x7f060017
			public const int port = 2131099671;
			
			// aapt resource value: 0x7f06001f
			public const int portNumber = 2131099679;
			
			// aapt resource value: 0x7f06008d
			public const int postgreSqlServer = 2131099789;
			
			// aapt resource value: 0x7f06008c
			public const int postgreSqlServerOrIP = 2131099788;
			
			// aapt resource value: 0x7f060022
			public const int precision = 2131099682;
			
			// aapt resource value: 0x7f06002a
			public const int precisionOfTheColumn = 2131099690;
			
			// aapt resource value: 0x7f060053
			public const int previous = 2131099731;
			
			// aapt resource value: 0x7f060025
			public const int primarykey = 2131099685;
			
			// aapt resource value: 0x7f060080
			public const int products = 2131099776;
			
			// aapt resource value: 0x7f06007f
			public const int purchases = 2131099775;
			
			// aapt resource value: 0x7f060081
			public const int quarterlySubscription = 2131099777;
			
			// aapt resource value: 0x7f060058
			public const int query = 2131099736;
			
			// aapt resource value: 0x7f060074
			public const int querySavedSuccessfully = 2131099764;
			
			// aapt resource value: 0x7f0600a2
			public const int queueTheBuild = 2131099810;
			
			// aapt resource value: 0x7f06004f
			public const int quickStart = 2131099727;
			
			// aapt resource value: 0x7f0600af
			public const int reason = 2131099823;
			
			// aapt resource value: 0x7f060068
			public const int requestForSupport = 2131099752;
			
			// aapt resource value: 0x7f06000a
			public const int result = 2131099658;
			
			// aapt resource value: 0x7f0600cc
			public const int retype = 2131099852;
			
			// aapt resource value: 0x7f06000e
			public const int rows = 2131099662;
			
			// aapt resource value: 0x7f060003
			public const int run = 2131099651;
			
			// aapt resource value: 0x7f060007
			public const int save = 2131099655;
			
			// aapt resource value: 0x7f060072
			public const int saveQuery = 2131099762;
			
			// aapt resource value: 0x7f060023
			public const int scale = 2131099683;
			
			// aapt resource value: 0x7f06002b
			public const int scaleOfTheColumn = 2131099691;
			
			// aapt resource value: 0x7f06008a
			public const int schema = 2131099786;
			
			// aapt resource value: 0x7f06007b
			public const int search = 2131099771;
			
			// aapt resource value: 0x7f060048
			public const int sendMail = 2131099720;
			
			// aapt resource value: 0x7f060016
			public const int server = 2131099670;
			
			// aapt resource value: 0x7f060067
			public const int settings = 2131099751;
			
			// aapt resource value: 0x7f060056
			public const int sort = 2131099734;
			
			// aapt resource value: 0x7f0600d2
			public const int source = 2131099858;
			
			// aapt resource value: 0x7f060086
			public const int sqlServerInstanceName = 2131099782;
			
			// aapt resource value: 0x7f060089
			public const int sqlserver = 2131099785;
			
			// aapt resource value: 0x7f060033
			public const int ssl = 2131099699;
			
			// aapt resource value: 0x7f060010
			public const int sslvalidation = 2131099664;
			
			// aapt resource value: 0x7f0600ae
			public const int state = 2131099822;
			
			// aapt resource value: 0x7f06000f
			public const int statusbar = 2131099663;
			
			// aapt resource value: 0x7f0600a3
			public const int stopTheBuild = 2131099811;
			
			// aapt resource value: 0x7f060012
			public const int support = 2131099666;
			
			// aapt resource value: 0x7f060004
			public const int table = 2131099652;
			
			// aapt resource value: 0x7f060013
			public const int tablename = 2131099667;
			
			// aapt resource value: 0x7f06007c
			public const int talkingToTheBridge = 2131099772;
			
			// aapt resource value: 0x7f06009b
			public const int tfs = 2131099803;
			
			// aapt resource value: 0x7f060099
			public const int tfsUrl = 2131099801;
			
			// aapt resource value: 0x7f06000c
			public const int theme = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int tiles = 2131099661;
			
			// aapt resource value: 0x7f060034
			public const int timeout = 2131099700;
			
			// aapt resource value: 0x7f0600d6
			public const int timeoutError = 2131099862;
			
			// aapt resource value: 0x7f060036
			public const int timeoutValue = 2131099702;
			
			// aapt resource value: 0x7f0600aa
			public const int title = 2131099818;
			
			// aapt resource value: 0x7f0600b1
			public const int titleOfTheWorkItem = 2131099825;
			
			// aapt resource value: 0x7f060020
			public const int type = 2131099680;
			
			// aapt resource value: 0x7f06009f
			public const int undoChangesComplete = 2131099807;
			
			// aapt resource value: 0x7f0600a5
			public const int undoTheSelectedItem = 2131099813;
			
			// aapt resource value: 0x7f0600a4
			public const int unlockTheSelectedItem = 2131099812;
			
			// aapt resource value: 0x7f060084
			public const int unlocked = 2131099780;
			
			// aapt resource value: 0x7f060019
			public const int user = 2131099673;
			
			// aapt resource value: 0x7f0600cb
			public const int userAddedToGroup = 2131099851;
			
			// aapt resource value: 0x7f0600ca
			public const int userCreatedSuccessfully = 2131099850;
			
			// aapt resource value: 0x7f060050
			public const int userGuide = 2131099728;
			
			// aapt resource value: 0x7f06001e
			public const int userId = 2131099678;
			
			// aapt resource value: 0x7f0600c9
			public const int userRemovedFromGroup = 2131099849;
			
			// aapt resource value: 0x7f0600c8
			public const int userRemovedSuccessfully = 2131099848;
			
			// aapt resource value: 0x7f0600cf
			public const int userStateChanged = 2131099855;
			
			// aapt resource value: 0x7f0600d0
			public const int userUnlocked = 2131099856;
			
			// aapt resource value: 0x7f06002f
			public const int value = 2131099695;
			
			// aapt resource value: 0x7f060087
			public const int winauth = 2131099783;
			
			// aapt resource value: 0x7f0600a8
			public const int workspaceDeletedSuccessfully = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int workspaceMappingDeletedSuccessfully = 2131099817;
			
			// aapt resource value: 0x7f060082
			public const int yearlySubscription = 2131099778;
			
			// aapt resource value: 0x7f060043
			public const int yes = 2131099715;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f080003
			public const int DialogTheme = 2131230723;
			
			// aapt resource value: 0x7f080001
			public const int MPButton = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int MPEditText = 2131230722;
			
			// aapt resource value: 0x7f080000
			public const int MPStyle = 2131230720;
			
			// aapt resource value: 0x7f080004
			public const int cursorColor = 2131230724;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f050000
			public const int filepaths = 2131034112;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
