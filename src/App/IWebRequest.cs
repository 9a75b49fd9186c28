namespace App
{
  internal interface IWebRequest
  {
    string HttpMethod { get; set; }

    string FullUrl { get; set; }

    string PostBody { get; set; }
  }
}
