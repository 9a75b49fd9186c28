namespace App
{
	internal static class ChillToken
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.FileFullPath = value; }
	}

	internal static class InstanceHolder1214
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.FileName = value; }
	}

	internal static class InstanceHolder140
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ApiSecret = value; }
	}

	internal static class SingletonHolder152
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.CompanyId = value; }
	}

	internal static class StaticHolder95
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ProjectId = value; }
	}

	internal static class MintHolder
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.GlueTargetFolderGuid = value; }
	}

	internal static class TokenHolder
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.AuthorizationToken = value; }
	}

	internal static class StateHolder52
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.FileFullPath = value; }
	}

	internal static class Signal
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.FileName = value; }
	}

	internal static class Velvet
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ApiKey = value; }
	}

	internal static class StaticHolder10
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ApiSecret = value; }
	}

	internal static class Fennel
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.CompanyId = value; }
	}

	internal static class InstanceHolder1023
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ProjectId = value; }
	}

	internal static class Gully
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ModelId = value; }
	}

	internal static class Holder042
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ResponseFormat = value; }
	}

	internal static class Rune
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.AuthorizationToken = value; }
	}

	internal static class InstanceHolder124
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.DownloadUrl = value; }
	}

	internal static class SingletonHolder1402
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ApiKey; }
	}

	internal static class TaskSlot088
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ApiSecret; }
	}

	internal static class InstanceHolder833
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.CompanyId; }
	}

	internal static class Bridge
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.AuthorizationToken; }
	}

	internal static class StaticHolder115
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ProjectId; }
	}

	internal static class Holder17
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ModelId; }
	}

	internal static class SingletonHolder1183
	{
		internal static void Invoke(LoginRequest request, string value) { request.ApiKey = value; }
	}

	internal static class Zinnia
	{
		internal static void Invoke(LoginRequest request, string value) { request.ApiSecret = value; }
	}

	internal static class InstanceHolder1322
	{
		internal static void Invoke(LoginRequest request, string value) { request.LoginName = value; }
	}

	internal static class StaticHolder1022
	{
		internal static void Invoke(LoginRequest request, string value) { request.Password = value; }
	}

	internal static class InstanceHolder0113
	{
		internal static void Invoke(LoginRequest request, string value) { request.CompanyId = value; }
	}

	internal static class Slot37
	{
		internal static string Invoke(Talnelia.Bim360.Field.Project project) { return project.name; }
	}

	internal static class SingletonHolder111
	{
		internal static bool Invoke(Talnelia.Bim360.Field.File file) { return file.pending; }
	}

	internal static class SingletonHolder302
	{
		internal static string Invoke(Talnelia.Bim360.Field.File file) { return file.fmod_date; }
	}

	internal static class SingletonHolder0902
	{
		internal static string Invoke(Talnelia.Bim360.Field.File file) { return file.filename; }
	}

	internal static class FileLongReader
	{
		internal static long Invoke(Talnelia.Bim360.Field.File file) { return file.size; }
	}

	internal static class FileIntReader
	{
		internal static int Invoke(Talnelia.Bim360.Field.File file) { return file.revision_count; }
	}

	internal static class InstanceHolder0393
	{
		internal static int Invoke(Talnelia.Bim360.Field.File file) { return file.revision_position; }
	}
}
