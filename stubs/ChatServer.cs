// Stand-in for the chat server behind chat.php: keeps each room's log in memory.
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Web;

public class ChatServer {
    Dictionary<string, string> logs = new Dictionary<string, string>();
    HttpListener listener = new HttpListener();

    public ChatServer(int port) {
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve() {
        while (true) {
            HttpListenerContext context = listener.GetContext();
            NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
            string room = form["nome_stanza"];
            string log = logs.GetValueOrDefault(room, "");
            if (form["send_or_recieve"] == "send") {
                log += form["username"] + ": " + form["text"] + "\n";
                logs[room] = log;
            }
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(log));
            context.Response.Close();
        }
    }
}
