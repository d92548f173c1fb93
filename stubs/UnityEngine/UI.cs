// Stand-in for UnityEngine: the UI components, the event system, and the web request namespace
// that the scripts name, which reads a file or a web address.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        public bool interactable = true;
        public bool isOn;
    }

    public class Text : Component
    {
        public Color color = new Color(0, 0, 0);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        // The last one added, as Unity's current is the last one enabled
        public static EventSystem current;

        // Set by the host: whether its pointer is over UI
        public bool pointerOverUI;

        public EventSystem() { current = this; }

        public bool IsPointerOverGameObject() => pointerOverUI;
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text;
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Uri uri;
        Task envoi;
        public DownloadHandler downloadHandler = new DownloadHandler();
        public string error;

        UnityWebRequest(string uri) { this.uri = new Uri(uri); }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public bool isDone => envoi != null && envoi.IsCompleted;

        // Runs in the background: file:// from the disk, http(s) through HttpClient; a failure sets error
        public void SendWebRequest() => envoi = Task.Run(async () =>
        {
            try
            {
                if (uri.IsFile) downloadHandler.text = System.IO.File.ReadAllText(uri.LocalPath);
                else
                {
                    HttpResponseMessage reponse = await client.GetAsync(uri);
                    downloadHandler.text = await reponse.Content.ReadAsStringAsync();
                    if (!reponse.IsSuccessStatusCode) error = "HTTP/1.1 " + (int)reponse.StatusCode;
                }
            }
            catch (Exception e) { error = e.Message; }
        });

        public void Dispose() { }
    }
}
