/*
 * Holds one named part of a form body, tagged with a PostDataParamType. The part is either a text
 * value encoded as UTF-8 bytes, or a file's bytes together with its file name.
 */
using System.Text;
using Talnelia.Bim360.Glue.Enumerations;

namespace App
{
    internal sealed class PostDataParam
    {
        public string Name;
        public string FileName;
        public byte[] Data;
        public PostDataParamType Type;

        public PostDataParam(string name, string value, PostDataParamType type)
        {
            Name = name;
            Data = Encoding.UTF8.GetBytes(value);
            Type = type;
        }

        public PostDataParam(string name, string fileName, byte[] data, PostDataParamType type)
        {
            Name = name;
            if (data == null)
            {
                // A null payload becomes an empty array, so Data is never null once either
                // constructor returns.
                Data = Encoding.UTF8.GetBytes("");
            }
            else
            {
                Data = data;
            }
            FileName = fileName;
            Type = type;
        }
    }
}
