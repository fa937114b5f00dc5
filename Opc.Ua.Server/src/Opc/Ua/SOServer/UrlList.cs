/*
 * Holds one URL string, empty by default rather than null.
 */
namespace OPC.UA.SOServer
{
    public class UrlList
    {
        private string _Url = string.Empty;

        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
    }
}
