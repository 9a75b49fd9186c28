/*
 * A client for a remote project service that keeps one login value and passes it into SOAP helper
 * calls. The constructor builds the server address from a region, then either logs in with the
 * stored credentials or accepts the supplied token. It then creates a QueryListClient from the
 * value Sentinel073 returns for this instance, which most later calls also pass on. Listing
 * methods filter rows from the object SummitHolder returns by item type and convert each row
 * lazily, while single lookups go through TryGet. Uploads find a document by name and either add a
 * revision or create the document, then send the file.
 */
using Talnelia.Viewpoint.Soap.DocumentService;
using Talnelia.Viewpoint.Soap.RevisionService;
using FourProjectsAPI;
using FourProjectsAPI.DocumentContainerService;
using System;
using System.Collections.Generic;
using System.Security;
using System.Linq;
using Soap = Talnelia.Viewpoint.Soap;
using ItemType = Talnelia.Viewpoint.Items.ItemType;
using DocumentInfo = Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo;
using RevisionInfo = Talnelia.Viewpoint.Soap.RevisionService.RevisionInfo;

namespace App
{
	internal sealed class ProjectsClient
	{
		/// <summary>
		/// Selects which embedded address string GetServerUri uses; any value outside these three
		/// makes GetServerUri throw.
		/// </summary>
		public enum ServerLocation
		{
			UK,
			US,
			AU
		}

		private string userName;
		private SecureString password;
		private string appId;
		private string defaultEnterpriseId;
		private string token;
		private QueryListClient query;
		/// <summary>
		/// Order matters here: the server address is set first, credentials are stored before
		/// TryLogin reads them back, and the QueryListClient and callback run last because they use
		/// the value Sentinel073 returns after login or token caching.
		/// </summary>
		public ProjectsClient(string userName, SecureString password, string appId, ProjectsClient.ServerLocation serverLocation, string token, Action<string> tokenCallback)
		{
			RudderHolder2.Invoke(ProjectsClient.GetServerUri(serverLocation));
			UserNameSetter.Invoke(this, userName);
			PasswordSetter.Invoke(this, password);
			AppIdSetter.Invoke(this, appId);
			// A supplied token is used only when StringValidator rejects it and Outliner accepts
			// it; every other token, including one StringValidator accepts, forces a fresh login
			// with the stored credentials.
			if (StringValidator.Invoke(token) || !Outliner.Invoke(token))
			{
				string text;
				if (!this.TryLogin(out text))
				{
					// The exception message combines an embedded string with the error text
					// TryLogin set, so the cause of the failed login is carried into it.
					throw new Exception(Aurora.Invoke(EmbeddedStringReader.ReadString(279792), text));
				}
			}
			else
			{
				CacheRegistry.Invoke(this, token);
			}
			// Must follow the login branch, because the QueryListClient is built from the value
			// Sentinel073 returns afterwards.
			ValueHolder008.Invoke(this, new QueryListClient(Sentinel073.Invoke(this)));
			if (tokenCallback != null)
			{
				// The callback gets the same value the QueryListClient was built with, so the
				// caller can keep it and pass it back as token later.
				SingletonHolder402.Call(tokenCallback, Sentinel073.Invoke(this));
			}
		}
		internal string UserName
		{
			get
			{
				return this.userName;
			}
			set
			{
				this.userName = value;
			}
		}
		internal SecureString Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}
		internal string AppID
		{
			get
			{
				return this.appId;
			}
			set
			{
				this.appId = value;
			}
		}
		private string DefaultEnterpriseId
		{
			get
			{
				return this.defaultEnterpriseId;
			}
			set
			{
				this.defaultEnterpriseId = value;
			}
		}
		internal string Token
		{
			get
			{
				return this.token;
			}
			set
			{
				this.token = value;
			}
		}
		internal QueryListClient Query
		{
			get
			{
				return this.query;
			}
			set
			{
				this.query = value;
			}
		}
		/// <summary>
		/// Returns at once when StringValidator accepts the value Sentinel073 returns; otherwise
		/// passes that value to DefaultMinimal.
		/// </summary>
		public void EnsureLoggedIn()
		{
			if (StringValidator.Invoke(Sentinel073.Invoke(this)))
			{
				return;
			}
			DefaultMinimal.Invoke(Sentinel073.Invoke(this));
		}
		/// <summary>
		/// Passes the id and comment straight to DocumentServiceHelper with this instance's value
		/// from Sentinel073; the boolean result comes from that helper.
		/// </summary>
		public bool DeleteDocument(Guid documentId, string comment)
		{
			return DocumentServiceHelper.DeleteDocument(Sentinel073.Invoke(this), documentId, comment);
		}
		/// <summary>
		/// Sets error to empty text first, so callers get a string on every path. The result on
		/// each path is read from embedded data rather than written as a literal.
		/// </summary>
		private bool TryLogin(out string error)
		{
			error = "";
			Guid guid = GuidGenerator.Invoke();
			// The expected value is taken from a fresh Guid's text before the login call and
			// compared against the post-login value further down.
			int expected = InstanceHolder1014.Call(guid.ToString()) * EmbeddedDataReader.ReadInt32(74188);
			try
			{
				// The password is turned into plain text only for this call. The Guid constructor
				// throws FormatException if InstanceHolder1252's value is not Guid text, and that
				// is caught below like any other login failure.
				CacheRegistry.Invoke(this, LoginInvoker.Invoke(ServiceHolder069.Invoke(this), StringExtensions.ToPlainString(InstanceHolder502.Invoke(this)), string.Empty, new Guid(InstanceHolder1252.Invoke(this))));
			}
			catch (Exception ex)
			{
				// Any exception from the login call, including a bad Guid, is turned into error
				// text instead of being thrown.
				error = InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(279032), ex);
				return EmbeddedDataReader.ReadInt32(74192) != 0;
			}
			// If InstanceHolder1014 gives a different number for the cached value than for the
			// earlier Guid text, that value is appended to error before returning.
			if (InstanceHolder1014.Call(Sentinel073.Invoke(this)) != expected)
			{
				error = Aurora.Invoke(error, Sentinel073.Invoke(this));
				return EmbeddedDataReader.ReadInt32(74196) != 0;
			}
			return EmbeddedDataReader.ReadInt32(74200) != 0;
		}
		/// <summary>
		/// Each region maps to its own embedded string, which BodyBuilder joins between two further
		/// embedded strings before CompassHolder turns the result into a Uri.
		/// </summary>
		private static Uri GetServerUri(ProjectsClient.ServerLocation serverLocation)
		{
			string text = "";
			switch (serverLocation)
			{
			case ProjectsClient.ServerLocation.UK:
				text = EmbeddedStringReader.ReadString(279109);
				break;
			case ProjectsClient.ServerLocation.US:
				text = EmbeddedStringReader.ReadString(279128);
				break;
			case ProjectsClient.ServerLocation.AU:
				text = EmbeddedStringReader.ReadString(279177);
				break;
			default:
				// Reached for any integer cast to ServerLocation that is not UK, US or AU.
				throw Holder80.Invoke(EmbeddedStringReader.ReadString(279210));
			}
			return CompassHolder.Invoke(BodyBuilder.Invoke(EmbeddedStringReader.ReadString(279267), text, EmbeddedStringReader.ReadString(12078)));
		}
		/// <summary>
		/// Turns every failure into default(T): an exception from getter or from isValid, or a
		/// value isValid rejects. Callers therefore cannot tell "not found" apart from a service
		/// error.
		/// </summary>
		private static T TryGet<T>(Func<T> getter, Predicate<T> isValid)
		{
			T t;
			try
			{
				t = getter();
				t = (isValid(t) ? t : default(T));
			}
			catch
			{
				t = default(T);
			}
			return t;
		}
		public FourProjectsAPI.STSService.UserInfo GetUserInfo()
		{
			return ValueHolder062.Invoke(Sentinel073.Invoke(this));
		}
		public SdkEnterprise GetEnterprise(Guid enterpriseId)
		{
			// The lambdas capture enterpriseId and this, so the service call runs only inside
			// TryGet's try block.
			Func<SdkEnterprise> func = () => Quill.Invoke(Sentinel073.Invoke(this), enterpriseId);
			// An enterprise is accepted only when InstanceHolder484 gives a non-empty Guid for it;
			// anything else makes GetEnterprise return default.
			Predicate<SdkEnterprise> pred = (SdkEnterprise enterprise) => InstanceHolder484.Call(enterprise) != Guid.Empty;
			return ProjectsClient.TryGet<SdkEnterprise>(func, pred);
		}
		/// <summary>
		/// The query is lazy: rows are fetched when the result is enumerated, and ToSdkSite makes
		/// one extra service call per row, so enumerating the result twice repeats all of those
		/// calls.
		/// </summary>
		public IEnumerable<SdkSite> GetSites(Guid enterpriseId)
		{
			return from node in SummitHolder.Invoke(this).GetProjectRows(enterpriseId, ItemTypeResolver.CreateItemTypePredicate((ItemType)EmbeddedDataReader.ReadInt32(74204)))
			select this.ToSdkSite(node);
		}
		public SdkSite GetSite(Guid siteId)
		{
			Func<SdkSite> func = () => TrackerRegistry.Invoke(siteId, (SdkSite.IDType)EmbeddedDataReader.ReadInt32(80836), Sentinel073.Invoke(this));
			// Rejects null as well as a site whose Guid from ValueHolder044 is Guid.Empty, so
			// either case yields default.
			Predicate<SdkSite> pred = (SdkSite site) => site != null && ValueHolder044.Invoke(site) != Guid.Empty;
			return ProjectsClient.TryGet<SdkSite>(func, pred);
		}
		public IEnumerable<SdkProject> GetProjects(Guid parentId)
		{
			// Lazy like GetSites; each row costs one FactoryLocator call through ToSdkProject when
			// enumerated.
			return from node in SummitHolder.Invoke(this).GetProjectRows(parentId, ItemTypeResolver.CreateItemTypePredicate((ItemType)EmbeddedDataReader.ReadInt32(74208)))
			select this.ToSdkProject(node);
		}
		public SdkProject GetProject(Guid projectId)
		{
			Func<SdkProject> func = () => FactoryLocator.Invoke(projectId, (SdkProject.IDType)EmbeddedDataReader.ReadInt32(80840), Sentinel073.Invoke(this));
			Predicate<SdkProject> pred = (SdkProject project) => Chalk.Call(project) != Guid.Empty;
			return ProjectsClient.TryGet<SdkProject>(func, pred);
		}
		public IEnumerable<SdkDocumentContainer> GetDocumentContainers(Guid parentId)
		{
			// SupportsDocuments runs eagerly and does its own container and row lookups; if it
			// returns false the result is an empty sequence with no listing query.
			return this.GetDocumentContainers(parentId, this.SupportsDocuments(parentId));
		}
		public SdkDocumentContainer GetDocumentContainer(Guid containerId)
		{
			Func<SdkDocumentContainer> func = () => DocumentContainerLoader.Invoke(containerId, (SdkDocumentContainer.IDType)EmbeddedDataReader.ReadInt32(80844), Sentinel073.Invoke(this));
			// Like GetSite, a null container or one whose StaticHolder11 id is Guid.Empty becomes
			// default.
			return ProjectsClient.TryGet<SdkDocumentContainer>(func, (SdkDocumentContainer container) => container != null && StaticHolder11.Call(container) != Guid.Empty);
		}
		public string GetDocumentContainerName(Guid containerId)
		{
			// GetContainerItem can return null or throw when no row matches, and the name is
			// whatever SingletonHolder34 gives for that result.
			return SingletonHolder34.Call(this.GetContainerItem(containerId));
		}
		internal Guid CreateDocumentContainerForItem(ItemTreeNode item, string name)
		{
			ItemType itemType = StaticHolder1162.Call(item);
			DocumentContainerParentType documentContainerParentType;
			// The item type is shifted by an embedded base value, so exactly three consecutive
			// item types are accepted: base+0, base+1 and base+2 map to three parent types, and
			// any other type throws.
			switch ((int)itemType - EmbeddedDataReader.ReadInt32(74212))
			{
			case 2:
				documentContainerParentType = (DocumentContainerParentType)EmbeddedDataReader.ReadInt32(74216);
				break;
			case 1:
				documentContainerParentType = (DocumentContainerParentType)EmbeddedDataReader.ReadInt32(74220);
				break;
			case 0:
				documentContainerParentType = (DocumentContainerParentType)EmbeddedDataReader.ReadInt32(74224);
				break;
			default:
				throw Holder80.Invoke(EmbeddedStringReader.ReadString(279292));
			}
			// The item's own flag from SingletonHolder0154 is passed as supportsDocuments, so
			// FindDocumentContainer does not look it up again.
			return this.CreateDocumentContainer(LexiconLocator.Call(item), name, documentContainerParentType, new bool?(SingletonHolder0154.Call(item)));
		}
		public Guid CreateDocumentContainer(Guid parentId, string name)
		{
			Guid c = parentId;
			string fileName = name;
			int parentType = EmbeddedDataReader.ReadInt32(74228);
			bool? flag = default(bool?);
			// The flag is passed through NullableBoolResetHelper before use; whatever state it
			// leaves decides whether FindDocumentContainer takes the flag as given or asks
			// SupportsDocuments.
			NullableBoolResetHelper.Reset(ref flag);
			return this.CreateDocumentContainer(c, fileName, (DocumentContainerParentType)parentType, flag);
		}
		/// <summary>
		/// Looks up the container and its tree row; when no row is found the answer comes from
		/// embedded data instead of the row.
		/// </summary>
		private bool SupportsDocuments(Guid containerId)
		{
			ItemTreeNode node = this.GetContainerItem(containerId);
			if (node == null)
			{
				return EmbeddedDataReader.ReadInt32(74232) != 0;
			}
			return SingletonHolder0154.Call(node);
		}
		private Guid CreateDocumentContainer(Guid parentId, string name, DocumentContainerParentType parentType, bool? supportsDocuments = default(bool?))
		{
			// Find-or-create: an existing container with a matching name under the same parent is
			// reused, so repeated calls with the same name return the same id instead of creating
			// duplicates.
			SdkDocumentContainer sdkDocumentContainer = this.FindDocumentContainer(parentId, name, supportsDocuments);
			if (sdkDocumentContainer == null)
			{
				SdkDocumentContainer newContainer = StaticHolder17.Invoke(Sentinel073.Invoke(this));
				Holder922.Call(newContainer, name);
				Chisel2.Call(newContainer, parentId);
				ParentTypeSetter.Call(newContainer, parentType);
				// The new id is read from the save result, so a save that QueryExecutor does not
				// complete never reaches the return.
				return SingletonHolder0352.Call(ProjectsClient.SaveContainer(newContainer));
			}
			return StaticHolder11.Call(sdkDocumentContainer);
		}
		private SdkDocumentContainer FindDocumentContainer(Guid parentId, string name, bool? supportsDocuments)
		{
			// Uses the supplied flag when InstanceHolder28 reports it, otherwise asks
			// SupportsDocuments; the resolved value is written back into supportsDocuments so the
			// next two reads see it.
			bool flag = !InstanceHolder28.Invoke(ref supportsDocuments) ? this.SupportsDocuments(parentId) : ProbePool.Invoke(ref supportsDocuments);
			InstanceHolder402.Invoke(ref supportsDocuments, flag);
			// When documents are not supported no search is made and null comes back, which leads
			// CreateDocumentContainer to create a new container.
			if (!StaticHolder016.Invoke(ref supportsDocuments))
			{
				return null;
			}
			// Names are matched with a StringComparison read from embedded data; if several match,
			// FirstOrDefault takes the first in row order.
			return (from container in this.GetDocumentContainers(parentId, StaticHolder016.Invoke(ref supportsDocuments))
			where Packer.Call(ContainerNameReader.Call(container), name, (StringComparison)EmbeddedDataReader.ReadInt32(80848))
			select container).FirstOrDefault<SdkDocumentContainer>();
		}
		private IEnumerable<SdkDocumentContainer> GetDocumentContainers(Guid parentId, bool supportsDocuments)
		{
			if (!supportsDocuments)
			{
				// Returns an empty array rather than null, so callers can enumerate the result
				// without checking.
				return Array.Empty<SdkDocumentContainer>();
			}
			return from node in SummitHolder.Invoke(this).GetProjectRows(parentId, ItemTypeResolver.CreateItemTypePredicate((ItemType)EmbeddedDataReader.ReadInt32(74236)))
			select this.ToSdkDocumentContainer(node);
		}
		/// <summary>
		/// The text handed to QueryExecutor is built from the container's name and parent id, so
		/// any message it produces names the container being saved.
		/// </summary>
		private static SdkResult SaveContainer(SdkDocumentContainer container)
		{
			return QueryExecutor.ExecuteQuery(new Func<SdkResult>(container.Save), BodyBuilder.Invoke(EmbeddedStringReader.ReadString(279401), ContainerNameReader.Call(container), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(279452), (object)ContainerParentReader.Call(container))));
		}
		/// <summary>
		/// Returns null only when the container itself is not found. Otherwise First throws
		/// InvalidOperationException if no row under the container's parent has the container's id.
		/// </summary>
		private ItemTreeNode GetContainerItem(Guid containerId)
		{
			SdkDocumentContainer sdkDocumentContainer = this.GetDocumentContainer(containerId);
			if (sdkDocumentContainer == null)
			{
				return null;
			}
			Guid guid = ContainerParentReader.Call(sdkDocumentContainer);
			return (from node in SummitHolder.Invoke(this).GetProjectRows(guid, ItemTypeResolver.CreateItemTypePredicate((ItemType)EmbeddedDataReader.ReadInt32(74240)))
			where InstanceHolder0112.Invoke(LexiconLocator.Call(node), containerId)
			select node).First<ItemTreeNode>();
		}
		/// <summary>
		/// Returns false without a delete call when the container cannot be loaded; otherwise the
		/// result is Holder662 applied to the delete result.
		/// </summary>
		public bool DeleteDocumentContainer(Guid containerId)
		{
			SdkDocumentContainer container = this.GetDocumentContainer(containerId);
			if (container == null)
			{
				return false;
			}
			return Holder662.Call(QueryExecutor.ExecuteQuery(new Func<SdkResult>(container.Delete), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(279507), (object)containerId)));
		}
		public IEnumerable<DocumentInfo> GetDocuments(Guid containerId)
		{
			// Lazy; each id costs one GetDocumentInfo call through LoadDocumentInfo when
			// enumerated.
			return from documentId in SummitHolder.Invoke(this).GetProjectIds(containerId)
			select this.LoadDocumentInfo(documentId);
		}
		public IEnumerable<Guid> GetDocumentIds(Guid containerId)
		{
			return SummitHolder.Invoke(this).GetProjectIds(containerId);
		}
		public Dictionary<string, string> GetDocumentProperties(Guid containerId)
		{
			return SummitHolder.Invoke(this).GetProjectNameMap(containerId);
		}
		/// <summary>
		/// When no pair matches, FirstOrDefault yields a default pair whose strings are null;
		/// EmptyStringTester then leads to Guid.Empty. Text that is present but not Guid-shaped
		/// makes the Guid constructor throw FormatException.
		/// </summary>
		public Guid FindDocumentIdByName(string documentName, Guid containerId)
		{
			KeyValuePair<string, string> keyValuePair = this.GetDocumentProperties(containerId).FirstOrDefault<KeyValuePair<string, string>>((KeyValuePair<string, string> pair) => Packer.Call(ValueHolder006.Invoke(ref pair), documentName, (StringComparison)EmbeddedDataReader.ReadInt32(80852)));
			string text = SingletonHolder404.Invoke(ref keyValuePair);
			if (EmptyStringTester.Invoke(text))
			{
				return Guid.Empty;
			}
			return new Guid(text);
		}
		public DocumentInfo UploadDocument(Guid containerId, string filePath, string description, string documentName = null)
		{
			// When StringValidator accepts the given name, the name is taken from
			// SingletonHolder493 of the file path instead.
			documentName = (StringValidator.Invoke(documentName) ? SingletonHolder493.Invoke(filePath) : documentName);
			DocumentInfo documentInfo = DocumentInfoHolder.Info;
			Guid guid = this.FindDocumentIdByName(documentName, containerId);
			bool flag = GuidInequality.Invoke(guid, Guid.Empty);
			Guid revisionId = Guid.Empty;
			// A document found by name gets a new revision; otherwise a new document record is
			// created. The file upload below runs in both cases.
			if (flag)
			{
				documentInfo = this.GetDocumentInfo(guid);
				RevisionInfo revisionInfo = this.CreateRevision(documentInfo, documentName, description);
				revisionId = StaticHolder41.Call(revisionInfo);
			}
			else
			{
				DocumentInfo newDocument = InstanceHolder0125.Invoke();
				SingletonHolder0443.Call(newDocument, documentName);
				SingletonHolder732.Call(newDocument, containerId);
				SingletonHolder242.Call(newDocument, description);
				documentInfo = newDocument;
				// The lambda captures documentInfo, so ProcessDocuments writes returned ids and
				// revision data into that same object, and the element at an embedded index of its
				// results is what QueryExecutor receives.
				SdkResult result = QueryExecutor.ExecuteQuery(new Func<SdkResult>(() =>
				{
					List<DocumentInfo> documents = TaskSentinel38.Invoke();
					InstanceHolder118.Call(documents, documentInfo);
					return SingletonHolder019.Call(this.ProcessDocuments(documents, Sentinel073.Invoke(this), containerId), EmbeddedDataReader.ReadInt32(80856));
				}), Peak.Invoke(EmbeddedStringReader.ReadString(279580), documentName, (object)containerId));
				// Must come after the processing call above, because the latest revision is read
				// from data that ProcessDocuments writes into documentInfo.
				revisionId = LatestRevisionReader.Call(documentInfo);
			}
			// Both branches end here with one upload of filePath against revisionId, reported
			// under the same description text as the create step.
			QueryExecutor.ExecuteQuery(new Func<SdkResult>(() => this.UploadNewRevision(documentInfo, revisionId, filePath, EmbeddedDataReader.ReadInt32(80860) != 0)), Peak.Invoke(EmbeddedStringReader.ReadString(279580), documentName, (object)containerId));
			return documentInfo;
		}
		/// <summary>
		/// Builds one SdkResult from single elements of the upload result array, each chosen by an
		/// index read from embedded data; an array shorter than those indices throws
		/// IndexOutOfRangeException.
		/// </summary>
		private SdkResult UploadNewRevision(DocumentInfo documentInfo, Guid revisionId, string filePath, bool flag)
		{
			SdkResult sdkResult = InstanceHolder1165.Invoke();
			Soap.RevisionService.OperationResult[] array = RevisionServiceHelper.UploadRevision(Sentinel073.Invoke(this), documentInfo, revisionId, filePath, flag);
			ResultSuccessWriter.Call(sdkResult, InstanceHolder0494.Call(array[EmbeddedDataReader.ReadInt32(74244)]));
			ResultMessageWriter.Call(sdkResult, LeverHolder.Call(array[EmbeddedDataReader.ReadInt32(74248)]));
			SharedHolder122.Call(sdkResult, ServiceHolder108.Call(array[EmbeddedDataReader.ReadInt32(74252)]));
			ConstantHolder089.Call(sdkResult, InstanceHolder372.Call(array[EmbeddedDataReader.ReadInt32(74256)]));
			ServiceHolder066.Call(sdkResult, ResultDetailReader.Call(array[EmbeddedDataReader.ReadInt32(74260)]));
			return sdkResult;
		}
		/// <summary>
		/// Converts each service result into an SdkResult and appends it whether or not it
		/// succeeded, so the list has one entry per service result. Successful results also write
		/// values back into the document at the position SingletonHolder1303 gives.
		/// </summary>
		public List<SdkResult> ProcessDocuments(List<DocumentInfo> documents, string token, Guid containerId)
		{
			List<SdkResult> list = InstanceHolder0593.Invoke();
			IEnumerator<Soap.DocumentService.OperationResult> enumerator = SingletonHolder47.Call(DocumentServiceHelper.SetDocumentRevisions(token, SingletonHolder1006.Call(documents), containerId));
			try
			{
				while (ConstantHolder1272.Call(enumerator))
				{
					Soap.DocumentService.OperationResult operationResult = FirHolder.Call(enumerator);
					SdkResult sdkResult = InstanceHolder1165.Invoke();
					ResultSuccessWriter.Call(sdkResult, InstanceHolder022.Call(operationResult));
					InstanceHolder0054.Call(sdkResult, SingletonHolder0694.Call(operationResult));
					ResultMessageWriter.Call(sdkResult, Cove.Call(operationResult));
					Holder202.Call(sdkResult, Ferrule.Call(operationResult));
					SharedHolder122.Call(sdkResult, MissingBeacon.Call(operationResult));
					ConstantHolder089.Call(sdkResult, ProtectedSlotHolder008.Call(operationResult));
					ServiceHolder066.Call(sdkResult, SingletonHolder0094.Call(operationResult));
					// Only successful results change the matching document; failed ones are only
					// recorded in the list.
					if (Holder662.Call(sdkResult))
					{
						Holder552.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)), SingletonHolder0352.Call(sdkResult));
						SingletonHolder59.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)), Marsh.Call(sdkResult));
						// A document whose revision list is null keeps its top-level updates but
						// skips the revision updates.
						if (DocumentRevisionAccessor.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult))) != null)
						{
							Holder552.Call(DocumentRevisionAccessor.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)))[EmbeddedDataReader.ReadInt32(74264)], Marsh.Call(sdkResult));
							RevisionIdWriter.Call(DocumentRevisionAccessor.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)))[EmbeddedDataReader.ReadInt32(74268)], SingletonHolder0352.Call(sdkResult));
							StaticHolder041.Call(DocumentRevisionAccessor.Call(Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)))[EmbeddedDataReader.ReadInt32(74272)], ResultRevisionReader.Call(sdkResult));
						}
						DefaultHolder742.Call(sdkResult, Holder41.Call(documents, SingletonHolder1303.Call(sdkResult)));
					}
					ResultListAppender.Call(list, sdkResult);
				}
			}
			finally
			{
				// The finally block disposes the enumerator even when a conversion throws partway
				// through.
				if (enumerator != null)
				{
					ComponentDisposer.Call(enumerator);
				}
			}
			return list;
		}
		public bool DownloadDocument(Guid documentId, string filePath)
		{
			return this.DownloadLatestRevision(documentId, filePath);
		}
		public DocumentInfo GetDocumentInfo(Guid documentId)
		{
			return DocumentServiceHelper.GetDocumentInfo(Sentinel073.Invoke(this), documentId);
		}
		/// <summary>
		/// Makes two service calls: one to load the document info and one to download the revision
		/// LatestRevisionReader gives for it.
		/// </summary>
		public bool DownloadLatestRevision(Guid documentId, string filePath)
		{
			DocumentInfo documentInfo = DocumentServiceHelper.GetDocumentInfo(Sentinel073.Invoke(this), documentId);
			return this.DownloadLatestRevision(documentInfo, filePath);
		}
		public bool DownloadLatestRevision(DocumentInfo documentInfo, string filePath)
		{
			return RevisionServiceHelper.DownloadRevisionToFile(Sentinel073.Invoke(this), SharedHolder71.Call(documentInfo), LatestRevisionReader.Call(documentInfo), filePath);
		}
		/// <summary>
		/// Copies two values from existing revisions at embedded indices into the new revision; a
		/// document with too few revisions makes the array access throw IndexOutOfRangeException.
		/// </summary>
		private RevisionInfo CreateRevision(DocumentInfo documentInfo, string documentName, string description)
		{
			RevisionInfo[] array = RevisionServiceHelper.GetRevisionInfos(Sentinel073.Invoke(this), SharedHolder71.Call(documentInfo));
			RevisionInfo revisionInfo = SingletonHolder1124.Invoke();
			SingletonHolder135.Call(revisionInfo, SharedHolder71.Call(documentInfo));
			Holder29.Call(revisionInfo, ValueHolder084.Call(array[EmbeddedDataReader.ReadInt32(74276)]));
			InstanceHolder0342.Call(revisionInfo, SharedHolder54.Call(array[EmbeddedDataReader.ReadInt32(74280)]));
			List<SdkResult> list = this.ApplyRevision(revisionInfo, SharedHolder71.Call(documentInfo));
			// Only when the selected result passes Holder662 is its Marsh value copied into
			// documentInfo; otherwise the caller's object keeps its old value.
			if (Holder662.Call(SingletonHolder019.Call(list, EmbeddedDataReader.ReadInt32(74284))))
			{
				SingletonHolder59.Call(documentInfo, Marsh.Call(SingletonHolder019.Call(list, EmbeddedDataReader.ReadInt32(74288))));
			}
			return revisionInfo;
		}
		/// <summary>
		/// Wraps the revision in a one-item list. When the result count exceeds an embedded
		/// threshold and the selected result fails Holder662, a fault exception naming the document
		/// id and that result is thrown instead of returning.
		/// </summary>
		private List<SdkResult> ApplyRevision(RevisionInfo revisionInfo, Guid documentId)
		{
			SingletonHolder135.Call(revisionInfo, documentId);
			List<RevisionInfo> revisions = Holder1112.Invoke();
			RevisionListAppender.Call(revisions, revisionInfo);
			List<SdkResult> results = this.ProcessRevisions(revisions, Sentinel073.Invoke(this), documentId);
			if (ServiceHolder076.Call(results) > EmbeddedDataReader.ReadInt32(74292) && !Holder662.Call(SingletonHolder019.Call(results, EmbeddedDataReader.ReadInt32(74296))))
			{
				throw FaultExceptionFactory.Invoke(Peak.Invoke(EmbeddedStringReader.ReadString(279677), (object)documentId, InstanceHolder0604.Call(SingletonHolder019.Call(results, EmbeddedDataReader.ReadInt32(74300)))));
			}
			return results;
		}
		/// <summary>
		/// Same conversion and write-back pattern as ProcessDocuments, but updates the revision
		/// list entries; the enumerator is disposed in finally.
		/// </summary>
		private List<SdkResult> ProcessRevisions(List<RevisionInfo> revisions, string token, Guid documentId)
		{
			List<SdkResult> list = InstanceHolder0593.Invoke();
			IEnumerator<Soap.RevisionService.OperationResult> enumerator = ValueHolder011.Call(RevisionServiceHelper.GetRevisionResults(Sentinel073.Invoke(this), revisions, documentId));
			try
			{
				while (ConstantHolder1272.Call(enumerator))
				{
					Soap.RevisionService.OperationResult operationResult = SingletonHolder1324.Call(enumerator);
					SdkResult sdkResult = InstanceHolder1165.Invoke();
					ResultSuccessWriter.Call(sdkResult, InstanceHolder0494.Call(operationResult));
					ResultMessageWriter.Call(sdkResult, LeverHolder.Call(operationResult));
					Holder202.Call(sdkResult, ServiceHolder115.Call(operationResult));
					InstanceHolder0054.Call(sdkResult, StaticHolder097.Call(operationResult));
					SharedHolder122.Call(sdkResult, ServiceHolder108.Call(operationResult));
					ConstantHolder089.Call(sdkResult, InstanceHolder372.Call(operationResult));
					ServiceHolder066.Call(sdkResult, ResultDetailReader.Call(operationResult));
					if (Holder662.Call(sdkResult))
					{
						Knurl.Call(SharedHolder522.Call(revisions, SingletonHolder1303.Call(sdkResult)), Marsh.Call(sdkResult));
						SingletonHolder135.Call(SharedHolder522.Call(revisions, SingletonHolder1303.Call(sdkResult)), SingletonHolder0352.Call(sdkResult));
						InstanceHolder1075.Call(SharedHolder522.Call(revisions, SingletonHolder1303.Call(sdkResult)), ResultRevisionReader.Call(sdkResult));
						DefaultHolder742.Call(sdkResult, SharedHolder522.Call(revisions, SingletonHolder1303.Call(sdkResult)));
					}
					ResultListAppender.Call(list, sdkResult);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					ComponentDisposer.Call(enumerator);
				}
			}
			return list;
		}
		/// <summary>
		/// Loads the site by the row's id with its own service call, outside TryGet, so a failure
		/// here throws during enumeration of GetSites.
		/// </summary>
		private SdkSite ToSdkSite(ItemTreeNode node)
		{
			return TrackerRegistry.Invoke(LexiconLocator.Call(node), (SdkSite.IDType)EmbeddedDataReader.ReadInt32(74304), Sentinel073.Invoke(this));
		}
		private SdkProject ToSdkProject(ItemTreeNode node)
		{
			return FactoryLocator.Invoke(LexiconLocator.Call(node), (SdkProject.IDType)EmbeddedDataReader.ReadInt32(74308), Sentinel073.Invoke(this));
		}
		/// <summary>
		/// Goes through GetDocumentContainer, so a row whose container cannot be loaded yields
		/// default inside the sequence instead of throwing.
		/// </summary>
		private SdkDocumentContainer ToSdkDocumentContainer(ItemTreeNode node)
		{
			return this.GetDocumentContainer(LexiconLocator.Call(node));
		}
		/// <summary>
		/// Called once per id while GetDocuments is enumerated.
		/// </summary>
		private DocumentInfo LoadDocumentInfo(Guid documentId)
		{
			return DocumentServiceHelper.GetDocumentInfo(Sentinel073.Invoke(this), documentId);
		}

	}
}
