namespace Talnelia.Bim360.Glue.Enumerations
{
	/// <summary>The kind of a part of a Glue multipart post: a form field, or the uploaded file.</summary>
	public enum PostDataParamType
	{
		Metadata = 0,
		FILE = 1,
		Content = FILE
	}
}
