/*
 * Drives the room scripts against an in-memory server on port 8086, checking level changes on
 * click and on back, and that a sent message lands only in its own room's log. Level, preferences
 * and server logs are static and outlive each test.
 */
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests {
    static ChatTests() {
        new ChatServer(8086);
        // Bypassing local addresses makes the localhost:1 request below fail directly instead of
        // being answered by the server.
        HttpClient.DefaultProxy = new WebProxy("http://localhost:8086", true);
    }

    static chat Enter(string level) {
        Application.LoadLevel(level);
        chat room = new chat { log_chat = new Text(), testo_digitato = new InputField() };
        room.SendMessage("Start");
        return room;
    }

    [Theory]
    [InlineData(typeof(Films_chat), "films")]
    [InlineData(typeof(Games_chat), "games")]
    [InlineData(typeof(Music_chat), "music")]
    [InlineData(typeof(Other_chat), "other")]
    public void Clicking_a_room_loads_its_level(Type room, string level) {
        ((MonoBehaviour)Activator.CreateInstance(room)).SendMessage("OnMouseDown");
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void Back_loads_user() {
        Enter("films").onClick_back();
        Assert.Equal("user", Application.loadedLevelName);
    }

    [Fact]
    public void A_sent_message_clears_the_input_and_comes_back_in_its_room_log() {
        PlayerPrefs.SetString("username", "ann");
        chat room = Enter("games");
        // Sends the empty input first; the exact log checked below shows it adds nothing.
        room.onClick_Invia();
        room.testo_digitato.text = "hi there";
        room.url = "http://localhost:1/";
        room.onClick_Invia();
        Assert.Equal("hi there", room.testo_digitato.text);
        room.SendMessage("Start");
        room.onClick_Invia();
        Assert.Equal("", room.testo_digitato.text);
        room.SendMessage("FixedUpdate");
        // The games log stays this one line only while no other test posts there.
        Assert.Equal("ann: hi there\n", room.log_chat.text);
        chat other = Enter("other");
        other.SendMessage("FixedUpdate");
        Assert.Equal("", other.log_chat.text);
    }
}
