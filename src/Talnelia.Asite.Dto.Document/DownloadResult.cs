using Talnelia.Asite.Dto.Validation;
using System;
namespace Talnelia.Asite.Dto.Document
{
    // Use wherever ApiError can be returned with it.
    // Can be constructed from ApiError for simplicity.
    public class DownloadResults
    {
        public DownloadResults()
        {
            IsError = false;
        }
        public bool IsException { get; set; }
        public Exception Exception { get; set; }
        public bool IsError { get; set; }
        public APIError Error { get; set; }
    }
}
