// Stand-in for Viewpoint's FourProjectsAPI SDK: sessions, results and the enterprise/site/project/document-container
// objects, read from and written to the local project store (see Store.cs).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using FourProjectsAPI.DocumentContainerService;

namespace FourProjectsAPI
{
	public abstract class ResultBase
	{
	}

	public class QueryListResult : ResultBase
	{
		public QueryListService.QueryListResponseRowInfo[] Rows { get; set; }
	}

	public class SdkResult
	{
		public bool Succeeded { get; set; }
		public string ErrorMessage { get; set; }
		public int ErrorCode { get; set; }
		public int TotalCount { get; set; }
		public ResultBase Result { get; set; }
		public Guid ObjectID { get; set; }
		public Guid ObjectChildID { get; set; }
		public string Reference { get; set; }
		public int IndexInBatch { get; set; }
		public object Tag { get; set; }

		public T ProcessIfIs<T>() where T : ResultBase
		{
			T result = this.Result as T;
			if (result == null)
				throw new InvalidOperationException(string.Format("The result is not a {0}.", typeof(T).Name));
			return result;
		}

		internal static SdkResult Run(Func<SdkResult> action)
		{
			try
			{
				return action();
			}
			catch (Exception ex)
			{
				return new SdkResult { Succeeded = false, ErrorMessage = ex.Message };
			}
		}
	}

	public static class SdkSession
	{
		private static Uri serverUri;

		/// <summary>The Viewpoint server; appSettings "FourProjectsServerUri" in the program's config overrides it.</summary>
		public static Uri ServerUri
		{
			get
			{
				string configured = ConfigurationManager.AppSettings["FourProjectsServerUri"];
				return string.IsNullOrEmpty(configured) ? serverUri : new Uri(configured);
			}
			set
			{
				serverUri = value;
			}
		}

		private static string SessionFile(string token)
		{
			return Path.Combine(Store.Root, ".sessions", token + ".session");
		}

		internal static string UserOf(string token)
		{
			Guid id;
			if (string.IsNullOrEmpty(token) || !Guid.TryParse(token, out id))
				return null;
			string file = SessionFile(id.ToString("D"));
			return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
		}

		public static string Login(string userName, string password, string enterpriseName, Guid applicationId)
		{
			string users = Path.Combine(Store.Root, "users.txt");
			bool known = File.Exists(users) && File.ReadAllLines(users)
				.Select(line => line.Split(new[] { '\t' }, 2))
				.Any(p => p.Length == 2 && string.Equals(p[0], userName, StringComparison.OrdinalIgnoreCase) && p[1] == password);
			if (!known)
				throw new UnauthorizedAccessException("The user name or password is incorrect.");
			string token = Guid.NewGuid().ToString("D");
			Directory.CreateDirectory(Path.GetDirectoryName(SessionFile(token)));
			File.WriteAllText(SessionFile(token), userName);
			return token;
		}

		public static bool IsTokenValid(string token)
		{
			return UserOf(token) != null;
		}

		public static void KeepAlive(string token)
		{
			Store.RequireUser(token);
			File.SetLastWriteTimeUtc(SessionFile(token), DateTime.UtcNow);
		}

		public static STSService.UserInfo GetUserInfo(string token)
		{
			string user = Store.RequireUser(token);
			// A user's id is derived from the user name, so it stays the same across sessions.
			Guid userId = new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(user.ToLowerInvariant())));
			return new STSService.UserInfo { UserName = user, UserID = userId, Token = token };
		}
	}

	public class SdkEnterprise
	{
		private readonly Guid id;
		private readonly string name;

		public SdkEnterprise(string token, Guid enterpriseId)
		{
			string directory = Store.LoadItem(enterpriseId, "Enterprise", token);
			this.id = enterpriseId;
			this.name = Store.ReadProperties(directory).GetValue("Name");
		}

		public Guid GetId()
		{
			return this.id;
		}

		public string GetName()
		{
			return this.name;
		}
	}

	public class SdkSite
	{
		public enum IDType
		{
			ID = 0,
			ParentID = 1
		}

		public SdkSite(Guid id, IDType idType, string token)
		{
			string directory = idType == IDType.ID ? Store.LoadItem(id, "Site", token) : Store.FindChild(id, "Site", token);
			this.Id = new Guid(Path.GetFileName(directory));
			this.Name = Store.ReadProperties(directory).GetValue("Name");
		}

		public Guid Id { get; private set; }
		public string Name { get; private set; }

		public Guid GetId()
		{
			return this.Id;
		}

		public string GetName()
		{
			return this.Name;
		}

	}

	public class SdkProject
	{
		public enum IDType
		{
			ID = 0,
			ParentID = 1
		}

		public SdkProject(Guid id, IDType idType, string token)
		{
			string directory = idType == IDType.ID ? Store.LoadItem(id, "Project", token) : Store.FindChild(id, "Project", token);
			this.Id = new Guid(Path.GetFileName(directory));
			this.Name = Store.ReadProperties(directory).GetValue("Name");
		}

		public Guid Id { get; private set; }
		public string Name { get; private set; }

		public Guid GetId()
		{
			return this.Id;
		}

		public string GetName()
		{
			return this.Name;
		}

	}

	public class SdkDocumentContainer
	{
		public enum IDType
		{
			ID = 0,
			ParentID = 1
		}

		private readonly string token;

		public SdkDocumentContainer(string token)
		{
			this.token = token;
		}

		public SdkDocumentContainer(Guid id, IDType idType, string token)
		{
			this.token = token;
			string directory = idType == IDType.ID ? Store.LoadItem(id, "DocumentContainer", token) : Store.FindChild(id, "DocumentContainer", token);
			Dictionary<string, string> properties = Store.ReadProperties(directory);
			this.Id = new Guid(Path.GetFileName(directory));
			this.Name = properties.GetValue("Name");
			Guid parentId;
			Guid.TryParse(Path.GetFileName(Path.GetDirectoryName(directory)), out parentId);
			this.ParentId = parentId;
			DocumentContainerParentType parentType;
			Enum.TryParse(properties.GetValue("ParentType"), out parentType);
			this.ParentType = parentType;
			this.Url = new Uri(directory).AbsoluteUri;
		}

		public Guid Id { get; private set; }
		public string Name { get; set; }
		public Guid ParentId { get; set; }
		public DocumentContainerParentType ParentType { get; set; }
		/// <summary>Where the container can be opened: its folder in the store.</summary>
		public string Url { get; private set; }

		public Guid GetId()
		{
			return this.Id;
		}

		public string GetName()
		{
			return this.Name;
		}


		public SdkResult Save()
		{
			return SdkResult.Run(() =>
			{
				Store.RequireUser(this.token);
				if (string.IsNullOrWhiteSpace(this.Name))
					throw new ArgumentException("A document container needs a name.");
				string parent = Store.FindItemDirectory(this.ParentId);
				if (parent == null || this.ParentId == Guid.Empty)
					throw new ArgumentException(string.Format("The parent {0} does not exist.", this.ParentId));
				string directory = this.Id == Guid.Empty ? null : Store.FindItemDirectory(this.Id);
				if (directory == null)
				{
					if (Store.ChildItems(parent).Any(d => string.Equals(Store.ReadProperties(d).GetValue("Name"), this.Name, StringComparison.OrdinalIgnoreCase)))
						throw new ArgumentException(string.Format("An item named '{0}' exists already.", this.Name));
					this.Id = Guid.NewGuid();
					directory = Path.Combine(parent, this.Id.ToString("D"));
				}
				Store.WriteProperties(directory, new Dictionary<string, string>
				{
					{ "Type", "DocumentContainer" },
					{ "Name", this.Name },
					{ "ParentType", this.ParentType.ToString() }
				});
				this.Url = new Uri(directory).AbsoluteUri;
				return new SdkResult { Succeeded = true, ObjectID = this.Id, TotalCount = 1 };
			});
		}

		public SdkResult Delete()
		{
			return SdkResult.Run(() =>
			{
				Store.RequireUser(this.token);
				string directory = Store.FindItemDirectory(this.Id);
				if (directory == null || this.Id == Guid.Empty)
					throw new ArgumentException(string.Format("The document container {0} does not exist.", this.Id));
				Directory.Delete(directory, true);
				return new SdkResult { Succeeded = true, ObjectID = this.Id, TotalCount = 1 };
			});
		}
	}
}

namespace FourProjectsAPI.DocumentContainerService
{
	public enum DocumentContainerParentType
	{
		Project = 0,
		Site = 1,
		Enterprise = 2,
		DocumentContainer = 3
	}
}

namespace FourProjectsAPI.STSService
{
	public class UserInfo
	{
		public Guid UserID { get; set; }
		public string UserName { get; set; }
		public string Token { get; set; }
	}
}
