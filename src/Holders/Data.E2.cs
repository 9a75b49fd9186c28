using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    internal sealed class Dune2
    {
        internal static ApiResponse CurrentProfile;
    }

    internal sealed class GlueUploadResponseHolder
    {
        internal static GlueUploadFileResponseDto_V1 Response;
    }

    internal sealed class ProjectInfoHolder
    {
        internal static ProjectInfoResponseDto_V1 Current;
    }
}

namespace App
{
    // FileUploadRequest (Glue model upload) members
    internal static class ApiKeyBinder { internal static void Invoke(FileUploadRequest target, string value) { target.ApiKey = value; } }
    internal static class Slot60 { internal static void Invoke(FileUploadRequest target, string value) { target.ApiSecret = value; } }
    internal static class SingletonHolder663 { internal static void Invoke(FileUploadRequest target, string value) { target.CompanyId = value; } }
    internal static class StaticHolder089 { internal static void Invoke(FileUploadRequest target, string value) { target.ProjectId = value; } }
    internal static class SingletonHolder029 { internal static string Invoke(FileUploadRequest source) { return source.ProjectId; } }
    internal static class SingletonHolder121 { internal static void Invoke(FileUploadRequest target, string value) { target.FileName = value; } }
    internal static class FormatBinder { internal static void Invoke(FileUploadRequest target, string value) { target.FileFullPath = value; } }
    internal static class Holder312 { internal static void Invoke(FileUploadRequest target, System.IO.FileInfo value) { target.FileToUpload = value; } }
    internal static class SingletonHolder772 { internal static string Invoke(FileUploadRequest source) { return source.FileFullPath; } }
    internal static class Holder212 { internal static void Invoke(FileUploadRequest target, string value) { target.GlueTargetFolderGuid = value; } }
    internal static class Holder1292 { internal static void Invoke(FileUploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class InstanceHolder0802 { internal static void Invoke(FileUploadRequest target, string value) { target.HttpMethod = value; } }
    internal static class Orbit { internal static void Invoke(FileUploadRequest target, string value) { target.ResponseFormat = value; } }
    internal static class HandlerHolder { internal static void Invoke(FileUploadRequest target, int value) { target.CHUNK_SIZE = value; } }
    internal static class VerifyBinder { internal static void Invoke(FileUploadRequest target, bool value) { target.Pretty = value; } }
    internal static class SingletonHolder0210 { internal static void Invoke(FileUploadRequest target, bool value) { target.NoHttpStatus = value; } }
    internal static class InstanceHolder1242 { internal static void Invoke(FileUploadRequest target, byte[] value) { target.FileBuffer = value; } }
    internal static class SharedHolder59 { internal static void Invoke(FileUploadRequest target, string value) { target.UrlEncodedFileName = value; } }
    internal static class ServiceHolder123 { internal static string Invoke(FileUploadRequest source) { return source.FileName; } }
    internal static class BodyBinder { internal static void Invoke(FileUploadRequest target, string value) { target.FullUrl = value; } }
    internal static class BodySource { internal static string Invoke(FileUploadRequest source) { return source.FullUrl; } }
    internal static class Sentinel067 { internal static string Invoke(FileUploadRequest source) { return source.UrlEndpoint; } }

    // IFileUploadRequest readers
    internal static class Holder1132
    {
        internal static string Get(IFileUploadRequest source) { return source.ProjectId; }
        internal static string Run(IFileUploadRequest source) { return source.ProjectId; }
    }
    internal static class FolderGuidReader
    {
        internal static string Get(IFileUploadRequest source) { return source.FileName; }
        internal static string Run(IFileUploadRequest source) { return source.FileName; }
    }

    // FileInfo
    internal static class InstanceHolder855
    {
        internal static string Get(System.IO.FileInfo file) { return file.Name; }
        internal static string Call(System.IO.FileInfo file) { return file.Name; }
    }

    // UploadRequest (Glue model download) members
    internal static class SingletonHolder784 { internal static void Invoke(UploadRequest target, string value) { target.ApiKey = value; } }
    internal static class DefaultPrimary { internal static void Invoke(UploadRequest target, string value) { target.ApiSecret = value; } }
    internal static class Meadow { internal static void Invoke(UploadRequest target, string value) { target.CompanyId = value; } }
    internal static class ProjectIdWriter { internal static void Invoke(UploadRequest target, string value) { target.ProjectId = value; } }
    internal static class ModelIdWriter { internal static void Invoke(UploadRequest target, string value) { target.ModelId = value; } }
    internal static class TaskSlot013 { internal static void Invoke(UploadRequest target, string value) { target.FileFullPath = value; } }
    internal static class FileInfoWriter { internal static void Invoke(UploadRequest target, System.IO.FileInfo value) { target.FileToUpload = value; } }
    internal static class StateHolder15 { internal static void Invoke(UploadRequest target, string value) { target.AuthorizationToken = value; } }
    internal static class DefaultOpen { internal static void Invoke(UploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class SingletonHolder047 { internal static void Invoke(UploadRequest target, string value) { target.HttpMethod = value; } }
    internal static class InstanceHolder100 { internal static void Invoke(UploadRequest target, string value) { target.ResponseFormat = value; } }
    internal static class StaticHolder058 { internal static void Invoke(UploadRequest target, string value) { target.FullUrl = value; } }
    internal static class SingletonHolder1285 { internal static string Invoke(UploadRequest source) { return source.FullUrl; } }
    internal static class FlatToken { internal static string Invoke(UploadRequest source) { return source.UrlEndpoint; } }
    internal static class PathWriter { internal static void Invoke(UploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class InstanceHolder0403 { internal static string Invoke(UploadRequest source) { return source.ApiKey; } }
    internal static class HttpMethodReader { internal static string Invoke(UploadRequest source) { return source.CompanyId; } }
    internal static class InstanceHolder0372 { internal static string Invoke(UploadRequest source) { return source.AuthorizationToken; } }
    internal static class ConstantHolder054 { internal static string Invoke(UploadRequest source) { return source.ProjectId; } }
    internal static class BodyReader { internal static string Invoke(UploadRequest source) { return source.ModelId; } }
    internal static class StaticHolder022 { internal static void Invoke(UploadRequest target, string value) { target.DownloadUrl = value; } }

    /// <summary>
    /// Compares the public instance properties of two objects, leaving out the named ones.
    /// </summary>
    internal static class PropertyEquality
    {
        internal static bool EqualsIgnoring(object left, object right, string[] ignore)
        {
            if (left == null || right == null)
            {
                return left == right;
            }
            System.Type type = left.GetType();
            if (type != right.GetType())
            {
                return false;
            }
            System.Collections.Generic.List<string> ignored = new System.Collections.Generic.List<string>(ignore ?? new string[0]);
            foreach (System.Reflection.PropertyInfo property in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (ignored.Contains(property.Name) || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                object leftValue = property.GetValue(left, null);
                object rightValue = property.GetValue(right, null);
                if (leftValue != rightValue && (leftValue == null || !leftValue.Equals(rightValue)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
