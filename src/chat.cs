using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

/// <summary>
/// Polls this room's log and posts messages to one url; send_or_recieve picks the action.
/// </summary>
public class chat : MonoBehaviour {

    //variabili private
    private string chat_room;
    private bool in_attesa;
    //variabili pubbliche
    public int secondi_pausa;
    public string url;

    public Text log_chat;
    public InputField testo_digitato;

    // Use this for initialization
    void Start () {
        // The scene name is the room name, so each chat scene is its own room.
        chat_room = Application.loadedLevelName;
        // This replaces any url set in the Inspector.
        url = "http://messages.example/chat.php";
    }

    void FixedUpdate () {
        // FixedUpdate runs every physics step, so this flag allows only one receive request at a
        // time.
        if( in_attesa ) {
            return;
        }
        in_attesa = true;
        WWWForm form = new WWWForm(); //questa è una classe dove metto i dati da mandare con eventuale sicurezza
        form.AddField("send_or_recieve","recieve");
        form.AddField("username",PlayerPrefs.GetString("username"));
        form.AddField("nome_stanza",chat_room);
        WWW www = new WWW(url , form); //questa è una variuabile di tipo WWW(world wide web) per connettersi in rete
        StartCoroutine(run_chat(www));
    }

    IEnumerator run_chat(WWW www) {
        yield return www; //qui aspetto la fine del download
        try {
            if( String.IsNullOrEmpty( www.error ) ) {
                log_chat.text=www.text; //inserisco il recuero dal server in text e lo scrivo nella textbox
            }
        } catch(Exception e) { //se ci sono errori vengono visualizzati
            Debug.Log(e);
        }
        // The flag is cleared only after this pause, so polls are spaced by request time plus
        // secondi_pausa seconds.
        yield return new WaitForSeconds( secondi_pausa ); //mi fermo per un po
        in_attesa = false;
    }

    /// <summary>
    /// There is no in-flight flag here, so each click starts its own request.
    /// </summary>
    public void onClick_Invia() {
        // Empty input sends nothing.
        if( testo_digitato.text.CompareTo( string.Empty ) != 0 ) {
            WWWForm form = new WWWForm(); //questa è una classe dove metto i dati da mandare con eventuale sicurezza
            form.AddField("send_or_recieve","send");
            form.AddField("username",PlayerPrefs.GetString("username"));
            form.AddField("nome_stanza",chat_room);
            form.AddField("text",testo_digitato.text);
            WWW www = new WWW(url , form); //questa è una variuabile di tipo WWW(world wide web) per connettersi in rete
            StartCoroutine(send_message(www));
        }
    }

    IEnumerator send_message(WWW www) {
        yield return www; //qui aspetto la fine del download
        try {
            if( String.IsNullOrEmpty( www.error ) ) {
                // Cleared only on success, so the text of a failed send stays for resending.
                testo_digitato.text = String.Empty;
                Debug.Log("Message sent...");
            }
        } catch(Exception e) { //se ci sono errori vengono visualizzati
            Debug.Log(e);
        }
        yield return new WaitForSeconds( secondi_pausa ); //mi fermo per un po
    }

    public void onClick_back() {
        Application.LoadLevel( "user" );
    }

}
