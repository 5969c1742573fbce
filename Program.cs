// The start: plays Unity's part on the console, with the chat stand-in.
using System.Net;
using UnityEngine;
using UnityEngine.UI;

// Feeds console lines to the chat scripts: on the user level a line picks a room, and inside a
// room a line either leaves it on back or is sent as a message.
new ChatServer(8085);
HttpClient.DefaultProxy = new WebProxy("http://localhost:8085");
PlayerPrefs.SetString("username", args[0]);
Application.LoadLevel("user");
chat room = null;
string line;
while ((line = Console.ReadLine()) != null) {
    if (Application.loadedLevelName == "user") {
        // Case is ignored, so music finds Music_chat; an unknown name gives null and the line is
        // skipped.
        Type clicked = Type.GetType(line + "_chat", false, true);
        if (clicked != null) {
            ((MonoBehaviour)Activator.CreateInstance(clicked)).SendMessage("OnMouseDown");
            room = new chat { log_chat = new Text(), testo_digitato = new InputField() };
            room.SendMessage("Start");
        }
    } else if (line == "back") {
        room.onClick_back();
    } else {
        room.testo_digitato.text = line;
        room.onClick_Invia();
        // Sent by hand, because no frame loop runs here to call it.
        room.SendMessage("FixedUpdate");
        Console.Write(room.log_chat.text);
    }
}
