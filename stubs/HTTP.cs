// Stand-in for the outside HTTP library, used only to ask the licence registration server.
// That server cannot be had here: the stand-in sends nothing and every answer is a refusal.
namespace HTTP {
    public class WebRequest {
        private string url;

        public WebRequest(string url) {
            this.url = url;
        }

        public object GetResponse() {
            return url;
        }
    }

    public class WebResponse {
        public object Value;

        public string GetString() {
            return "no";
        }

        public void Close() {
            Value = null;
        }
    }
}
