/*
 * Runs one round of a word-guessing game against a hidden word drawn at random from GameControl's
 * list for the chosen mode, where gameType 0, 1 or 2 means 4, 5 or 6 letters. The integer status
 * drives the flow. OnGUI takes a guess and sets 2, and Update checks it against the valid-word
 * list and moves to 3 or 4. A valid guess either wins (5) or is recorded with its count of shared
 * letters before the round returns to 1; 6 shows the quit window. OnGUI and Update share the guess
 * history, the revealed letters and the definition popup state, and leaving the round reports
 * mastery and the used-word count to leaderboards before loading another scene.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class AIControl : MonoBehaviour {
	/// <summary>
	/// Round state: 0 before Start, 1 waiting for input, 2 guess submitted, 3 guess found in the
	/// word list, 4 guess rejected (prompt drawn red), 5 won, 6 quit window shown.
	/// </summary>
	private int status;
	private Vector2 size;
	/// <summary>
	/// Guess history, drawn newest first. The last slot is always the pending empty entry, so
	/// Length is one more than the number of recorded wrong guesses.
	/// </summary>
	private string[] guesses;
	private string currentGuess;
	/// <summary>
	/// Letters revealed in the boxes, indexed by position in the hidden word. Six slots cover the
	/// longest mode, and entries are never cleared, so reveals accumulate across guesses.
	/// </summary>
	private string[] showLetters;
	/// <summary>
	/// A win is detected only by exact comparison of this word with the uppercased guess.
	/// </summary>
	private string word;
	private Vector2 scrollPosition;
	private Vector2 scrollWord;
	public UnityEngine.Object fireworks;
	private float windowy;
	private float windowx;
	public Texture star;
	private bool loading;
	/// <summary>
	/// Word whose definition popup is open, taken from a clicked history row with its " - n" suffix
	/// removed.
	/// </summary>
	private string dictWord;
	/// <summary>
	/// True while the definition popup is shown. Update clears it when a touch lands outside the
	/// popup.
	/// </summary>
	private bool toggle;
	/// <summary>
	/// GUI-space y of the clicked history row, used both to place the popup and to test touches
	/// against it.
	/// </summary>
	private float location;
	/// <summary>
	/// Seconds since the last history-row click, so the touch that opened the popup does not close
	/// it at once.
	/// </summary>
	private float time;
	private float timeNaught;
	public Texture2D letterBackground;
	public Texture2D labelOrig;
	/// <summary>
	/// Uppercased copy of the submitted guess, kept from the Submit click until Update has finished
	/// with it.
	/// </summary>
	private string upperGuess;

	/// <summary>
	/// Status 0 stops OnGUI from drawing the input row until Start has picked a word.
	/// </summary>
	void Awake(){
		status = 0;
		time = 0.0f;
		timeNaught = 0.0f;
	}
	// Use this for initialization
	void Start () {
		dictWord = string.Empty;
		toggle = false;
		loading = false;
		location = 0.0f;
		guesses = new string[0];
		//Hide the text input field shown above the touch screen keyboard
		TouchScreenKeyboard.hideInput = true;
		currentGuess = string.Empty;
		// gameType picks both the word length and the list to draw from. Random.Range with int
		// arguments excludes the upper bound, so every index of the array can be chosen.
		if (GameControl.control.gameType == 0) {
			word = GameControl.control.fourAI [UnityEngine.Random.Range (0, GameControl.control.fourAI.Length)];
		} else if (GameControl.control.gameType == 1) {
			word = GameControl.control.fiveAI [UnityEngine.Random.Range (0, GameControl.control.fiveAI.Length)];
		} else if (GameControl.control.gameType == 2) {
			word = GameControl.control.sixAI[UnityEngine.Random.Range (0, GameControl.control.sixAI.Length)];
		}
		showLetters = new string[]{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
		// Starts with one empty slot, the pending entry that Update fills when a wrong guess is
		// recorded.
		Array.Resize(ref guesses, guesses.Length +1);
		status = 1;
	}

	void OnGUI(){
		// The skin is shared and changed below (font size, colors, backgrounds), so each change
		// must be undone in the same pass or it compounds every frame.
		GUI.skin = GameControl.control.skin;
		// Captured fresh each pass so the background can be restored after the letter boxes swap
		// it out.
		labelOrig = GUI.skin.label.normal.background;
		// The input row and letter boxes are hidden before Start, after a win and while the quit
		// window is up.
		if (status != 0 && status != 5 && status != 6) {
			// Every mode measures the 4-letter prompt; the other prompts differ from it by one
			// digit.
			size = GUI.skin.label.CalcSize (new GUIContent ("Enter a proper 4-letter guess:"));
			if (status == 4) {
				GUI.skin.label.normal.textColor = Color.red;
			} else {
				GUI.skin.label.normal.textColor = Color.black;
			}
			if (GameControl.control.gameType == 0) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 2 - size.x / 2, 6.7f * Screen.height / 20 - size.y / 2), size), "Enter a proper 4-letter guess:");
			} else if (GameControl.control.gameType == 1) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 2 - size.x / 2, 6.7f * Screen.height / 20 - size.y / 2), size), "Enter a proper 5-letter guess:");
			} else if (GameControl.control.gameType == 2) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 2 - size.x / 2, 6.7f * Screen.height / 20 - size.y / 2), size), "Enter a proper 6-letter guess:");
			}
			if (status == 4) {
				GUI.skin.label.normal.textColor = Color.black;
			}
			size = GUI.skin.textField.CalcSize (new GUIContent (" MWMWQQWMWM "));
			Vector2 size2 = GUI.skin.label.CalcSize (new GUIContent (" Submit "));
			if (GameControl.control.gameType == 0) {
				// The maxLength argument caps the guess at the mode's word length. Shorter input
				// can still be submitted and is only accepted if it matches a list entry in
				// Update.
				currentGuess = GUI.TextField (new Rect (new Vector2 (Screen.width / 2 - (size.x + size2.x) / 2, 7.7f * Screen.height / 20 - size.y / 2), size), currentGuess, 4);
			} else if (GameControl.control.gameType == 1) {
				currentGuess = GUI.TextField (new Rect (new Vector2 (Screen.width / 2 - (size.x + size2.x) / 2, 7.7f * Screen.height / 20 - size.y / 2), size), currentGuess, 5);
			} else if (GameControl.control.gameType == 2) {
				currentGuess = GUI.TextField (new Rect (new Vector2 (Screen.width / 2 - (size.x + size2.x) / 2, 7.7f * Screen.height / 20 - size.y / 2), size), currentGuess, 6);
			}
			size = GUI.skin.button.CalcSize (new GUIContent (" Submit "));
			// Submit only stores the uppercased guess and sets status 2; checking and scoring
			// happen in the next Update.
			if (GUI.Button (new Rect (new Vector2 (Screen.width / 2 + (size.x + size2.x) / 2, 7.7f * Screen.height / 20 - size.y / 2), size), "Submit")) {
				status = 2;
				upperGuess = currentGuess.ToUpper ();
				currentGuess = string.Empty;
			}
			// Enlarged font for the letter boxes, undone after the boxes are drawn.
			GUI.skin.label.fontSize += 28;
			GUI.skin.label.normal.background = letterBackground;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			// The height of "W" serves as both width and height, which makes the boxes square. Box
			// k is centred at k/(n+1) of the screen width, so 4-letter mode uses 1/5, 2/5, 3/5 and
			// 4/5.
			size = GUI.skin.label.CalcSize (new GUIContent ("W"));
			if (GameControl.control.gameType == 0) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 5f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [0]);
				GUI.Label (new Rect (new Vector2 (2 * Screen.width / 5f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [1]);
				GUI.Label (new Rect (new Vector2 (3 * Screen.width / 5f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [2]);
				GUI.Label (new Rect (new Vector2 (4 * Screen.width / 5f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [3]);
			} else if (GameControl.control.gameType == 1) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 6f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [0]);
				GUI.Label (new Rect (new Vector2 (2 * Screen.width / 6f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [1]);
				GUI.Label (new Rect (new Vector2 (3 * Screen.width / 6f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [2]);
				GUI.Label (new Rect (new Vector2 (4 * Screen.width / 6f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [3]);
				GUI.Label (new Rect (new Vector2 (5 * Screen.width / 6f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [4]);
			} else if (GameControl.control.gameType == 2) {
				GUI.Label (new Rect (new Vector2 (Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [0]);
				GUI.Label (new Rect (new Vector2 (2 * Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [1]);
				GUI.Label (new Rect (new Vector2 (3 * Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [2]);
				GUI.Label (new Rect (new Vector2 (4 * Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [3]);
				GUI.Label (new Rect (new Vector2 (5 * Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [4]);
				GUI.Label (new Rect (new Vector2 (6 * Screen.width / 7f - size.y / 2, 4f * Screen.height / 20f - size.y / 2), new Vector2 (size.y, size.y)), showLetters [5]);
			}
			GUI.skin.label.normal.background = labelOrig;
			GUI.skin.label.fontSize -= 28;
		}
		// The scroll area is 7/8 of the screen wide, and its content grows by one row
		// (Screen.height/20) per recorded guess.
		size = new Vector2 (7 * Screen.width / 8, 9.5f * Screen.height / 20);
		scrollPosition = GUI.BeginScrollView (new Rect(new Vector2(Screen.width/2 - size.x/2, 14f * Screen.height / 20f - size.y / 2), size), scrollPosition, new Rect(0, 0, 13*Screen.width/16, 10+Screen.height / 20 * (guesses.Length-1)), false, false);
		for (int i = 0; i < guesses.Length; i++) { //i is one higher than index
			// Length-(i+1) walks the array backwards so the newest entry is on top. At i = 0 that
			// is the empty pending slot, placed at row -1 above the content, so recorded guesses
			// start at row 0.
			size = GUI.skin.button.CalcSize (new GUIContent (guesses [guesses.Length - (i + 1)]));
			Texture2D origBack = GUI.skin.button.normal.background;
			GUI.skin.button.normal.textColor = Color.black;
			// Each entry is a button without a background, so it reads as text but can still be
			// clicked. Background and color are reset after each entry.
			GUI.skin.button.normal.background = null;
			if (GUI.Button (new Rect (new Vector2 (7 * Screen.width / 16 - size.x / 2, (i - 1) * Screen.height / 20), size), guesses [guesses.Length - (i + 1)])) {
				// Remove(gameType + 4) keeps only the word; for example "BOOK - 3" in 4-letter
				// mode becomes "BOOK".
				dictWord = guesses [guesses.Length - (i + 1)].Remove (GameControl.control.gameType + 4);
				timeNaught = Time.realtimeSinceStartup;
				// Clicking toggles the popup, so a second click closes it. timeNaught restarts the
				// 0.3-second grace period that Update checks.
				toggle = !toggle;
				// Computed from the row index alone; the scroll offset is not included.
				location = 14.3f * Screen.height / 20 + (i - 1) * Screen.height / 20;
			}
			GUI.skin.button.normal.background = origBack;
			GUI.skin.button.normal.textColor = Color.white;
		}
		GUI.EndScrollView ();
		if (toggle == true) {
			string definition;
			Rect rect;
			// A word with a definition gets a taller window that starts higher, leaving room for
			// up to three lines. Both windows sit above the clicked row.
			if (GameControl.control.dict.TryGetValue (dictWord.ToUpper (), out definition)) {
				rect = new Rect (Screen.width / 2 - 0.4375f * Screen.width, location - Screen.height / 5 - Screen.height / 7 - 2 * Screen.height / 20, 0.875f * Screen.width, Screen.height / 12 + 2 * Screen.height / 20);
			} else {
				rect = new Rect (Screen.width / 2 - 0.4375f * Screen.width, location - Screen.height / 5 - Screen.height / 8, 0.875f * Screen.width, Screen.height / 12);
			}
			windowy = size.y * 5;
			windowx = size.x;
			// Windows drawn in the same pass need distinct ids: this popup uses 5, loading 4, the
			// win window 0 and the quit window 1.
			rect = GUI.Window (5, rect, Word, dictWord);
		}
		// Loading takes priority over the win and quit windows, and it also hides the Quit button
		// once a scene change is requested.
		if (loading) {
			size = GUI.skin.button.CalcSize (new GUIContent (" Loading..... "));
			// The y offset uses the windowy stored by the previous pass; the value is then updated
			// for the window callback.
			Rect rect2 = new Rect (Screen.width / 2 - size.x / 2, 7.9f * Screen.height / 20 - windowy / 2, size.x, size.y * 3);
			windowy = size.y * 5;
			windowx = size.x;
			rect2 = GUI.Window (4, rect2, Loading, String.Empty);
		} else if (status == 5) {
			// Width comes from a sample string long enough for the expected labels, not from the
			// real text.
			size = GUI.skin.button.CalcSize (new GUIContent (" High Score : 10000000 "));
			Rect rect2 = new Rect (Screen.width / 2 - size.x / 2, 8.2f * Screen.height / 20 - windowy / 2, size.x, size.y * 5);
			windowy = size.y * 5;
			windowx = size.x;
			rect2 = GUI.Window (0, rect2, GameOverScreen, word + " is correct!");
		} else {
			size = GUI.skin.button.CalcSize (new GUIContent ("  Back  "));
			// Quit appears unless the round is loading or won. It only sets status 6, which opens
			// the quit window in the same pass.
			if (GUI.Button (new Rect (new Vector2 (Screen.width - (size.x + Screen.width / 60), Screen.height / 80), size), "Quit")) {
				status = 6;
			}
			if (status == 6) {
				size = GUI.skin.button.CalcSize (new GUIContent (" Correct Word: QQQQQQ "));
				Rect rect2 = new Rect (Screen.width / 2 - size.x / 2, 7.5f * Screen.height / 20 - windowy / 2, size.x, size.y * 5);
				windowy = size.y * 5;
				windowx = size.x;
				rect2 = GUI.Window (1, rect2, QuitScreen, "Game Over");
			}
		}
	}

	/// <summary>
	/// Window callback. It reverts its font and color changes before returning because the skin is
	/// shared with OnGUI.
	/// </summary>
	void Loading(int windowID){
		GUI.skin.label.normal.textColor = Color.white;
		GUI.skin.label.fontSize += 6;
		size = GUI.skin.label.CalcSize (new GUIContent ("Loading..."));
		GUI.Label (new Rect (new Vector2 (windowx / 2 - size.x / 2, 3 * windowy / 10 - size.y/2), size), "Loading...");
		GUI.skin.label.fontSize -= 6;
		GUI.skin.label.normal.textColor = Color.black;
	}
	void Word(int windowID){
		GUI.skin.label.normal.textColor = Color.white;
		GUI.skin.button.fontSize -= 10;
		Texture2D origBack = GUI.skin.button.normal.background;
		GUI.skin.button.normal.background = null;
		string def;
		// Definitions are split into 34-character lines: over 68 characters gives three lines,
		// over 34 gives two, otherwise one.
		if (GameControl.control.dict.TryGetValue (dictWord.ToUpper (), out def)) { // if there is a definition to display
			size = new Vector2 (7 * Screen.width / 8, 9.5f * Screen.height / 20);
			// For example, a 120-character definition shows characters 0–33, 34–67 and 68–99
			// followed by "...". An 80-character one gets characters 68–79 as its third line.
			if (def.Length > 68) { //three-line-long definition
				string firstLine = def.Substring (0, 34);
				string secondLine = def.Substring (34, 34);
				string thirdLine;
				if (def.Length > 100) {
					thirdLine = def.Substring (68, 32) + "...";
				} else {
					thirdLine = def.Substring (68, def.Length - 68);
				}
				// Button height is a multiple of one measured line height: four lines of space for
				// three lines of text.
				size = GUI.skin.button.CalcSize (new GUIContent (thirdLine));
				if (GUI.Button (new Rect (new Vector2 (0.4375f*Screen.width - 0.95f*Screen.width/2, Screen.height / 10 - size.y * 2), new Vector2 (0.95f*Screen.width, size.y * 4)), firstLine + "\n" + secondLine + "\n" + thirdLine)) {
					// In every branch, clicking the definition opens a web search for the
					// lowercased word.
					Application.OpenURL ("https://www.google.com/#safe=strict&q=" + dictWord.ToLower ());
				}
			}
			else if (def.Length > 34) { // two-line-long definition
				string firstLine = def.Substring (0, 34);
				// The second line takes the rest, which is at most 34 characters because this
				// branch only sees lengths 35 to 68.
				string secondLine = def.Substring (34, def.Length-34);
				size = GUI.skin.button.CalcSize (new GUIContent (secondLine));
				if (GUI.Button (new Rect (new Vector2 (0.4375f*Screen.width - 0.95f*Screen.width/2, Screen.height / 10 - size.y * 1.5f), new Vector2 (0.95f*Screen.width, size.y * 3)), firstLine + "\n" + secondLine)) {
					Application.OpenURL ("https://www.google.com/#safe=strict&q=" + dictWord.ToLower ());
				}
			} else { // one-line-long definition
				if (def.Length > 34) {
					def = def.Substring (0, 32) + "...";
				}
				else{
					def = def.Substring (0, def.Length);
				}
				size = GUI.skin.button.CalcSize (new GUIContent (def));
				if (GUI.Button (new Rect (new Vector2 (0.4375f*Screen.width - size.x / 2, Screen.height / 20 - size.y), new Vector2 (size.x, size.y * 2)), def)) {
					Application.OpenURL ("https://www.google.com/#safe=strict&q=" + dictWord.ToLower ());
				}
			}
		} else {
			// A word missing from the dictionary still gets a clickable button that runs the
			// search.
			def = "Not on file, click to search";
			size = GUI.skin.button.CalcSize (new GUIContent (def));
			if (GUI.Button (new Rect (new Vector2 (0.4375f*Screen.width - size.x / 2, Screen.height / 20 - size.y), new Vector2 (size.x, size.y * 2)), def)) {
				Application.OpenURL ("https://www.google.com/#safe=strict&q=" + dictWord.ToLower ());
			}
		}
		// Restores the button background, font size and label color changed at the top of this
		// callback.
		GUI.skin.button.normal.background = origBack;
		GUI.skin.button.fontSize += 10;
		GUI.skin.label.normal.textColor = Color.black;
	}

	/// <summary>
	/// Win window. The winning guess is never stored, but the empty pending slot is counted, so
	/// Length equals the total number of guesses; two wrong guesses followed by the right one shows
	/// "Guesses: 3".
	/// </summary>
	void GameOverScreen(int windowID){
		GUI.skin.label.normal.textColor = Color.white;
		size = GUI.skin.label.CalcSize (new GUIContent ("Guesses: " + guesses.Length));
		GUI.Label (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.1f * windowy), size), "Guesses: " + guesses.Length);
		size = GUI.skin.label.CalcSize(new GUIContent (" Mastery: " + GameControl.control.mastery));
		GUI.Label (new Rect (new Vector2 (windowx / 2- (size.x+size.y)/2, 0.25f * windowy), size), "Mastery: " + GameControl.control.mastery);
		// The star icon is a square the height of the label, placed just right of the centred
		// mastery text.
		GUI.Label (new Rect (new Vector2 (windowx / 2+ size.x / 2 - size.y/2, 0.25f * windowy), new Vector2(size.y, size.y)), star);
		GUI.skin.label.normal.textColor = Color.black;
		size = GUI.skin.button.CalcSize (new GUIContent (" Main Menu "));
		// Both buttons set loading, report mastery and the used-word count to their leaderboards
		// without checking the result, then load a scene. Only Main Menu also resets gameType to
		// -1.
		if (GUI.Button (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.5f * windowy), size), "Try Again")) {
			loading = true;
			Social.ReportScore (GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (bool success) => {});
			Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (bool success) => {});
			SceneManager.LoadScene ("PracticeScene");
		}
		if (GUI.Button (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.75f * windowy), size), "Main Menu")) {
			loading = true;
			/* HERE IT POSTS THE SCORE */
			Social.ReportScore (GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (bool success) => {});
			Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (bool success) => {});
			GameControl.control.gameType = -1;
			SceneManager.LoadScene ("MainScene");
		}
	}

	/// <summary>
	/// Quit window, shown at status 6 with the hidden word revealed. Its buttons act like the win
	/// window's but log a message in the score callbacks.
	/// </summary>
	void QuitScreen(int windowID){
		GUI.skin.label.normal.textColor = Color.white;
		size = GUI.skin.label.CalcSize (new GUIContent ("Correct Word: " + word));
		GUI.Label (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.2f * windowy), size), "Correct Word: " + word);
		GUI.skin.label.normal.textColor = Color.black;
		size = GUI.skin.button.CalcSize (new GUIContent (" Main Menu "));
		if (GUI.Button (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.45f * windowy), size), "Try Again")) {
			loading = true;
			/* POST SCORE */
			Social.ReportScore (GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (success) => {
				Debug.Log ("Leaderboards updated");
			});
			Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (success) => {
				Debug.Log ("Leaderboards updated");
			});
			SceneManager.LoadScene ("PracticeScene");
		}
		if (GUI.Button (new Rect (new Vector2 (windowx / 2 - size.x / 2, 0.75f * windowy), size), "Main Menu")) {
			loading = true;
			/* POST SCORE */
			Social.ReportScore (GameControl.control.mastery, "LEADERBOARD_MASTERY_ID", (success) => {
				Debug.Log ("Leaderboards updated");
			});
			Social.ReportScore(GameControl.control.usedWords.Count, "LEADERBOARD_KNOWLEDGE_ID", (success) => {
				Debug.Log ("Leaderboards updated");
			});
			GameControl.control.gameType = -1;
			SceneManager.LoadScene ("MainScene");
		}
	}
	// Update is called once per frame
	void Update () {
		// Age of the last history-row click, compared with 0.3 seconds before a touch may close
		// the popup.
		time = Time.realtimeSinceStartup - timeNaught;
		// The Android back key saves first. The first press opens the quit window, and a press
		// while that window is open exits the app.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				GameControl.control.Save ();
				if (status != 6) {
					status = 6;
				} else {
					Application.Quit ();
				}
			}
		}
		if (Input.touchCount > 0) {
			Touch touch = Input.touches [0];
			if (touch.phase == TouchPhase.Moved) {
				// Drags in the lower half of the screen scroll the guess list. Touch coordinates
				// count y from the bottom, so this test selects the lower half.
				if (touch.position.y < Screen.height / 2) {
					// Scales the touch movement by frame time over touch time. When
					// touch.deltaTime is 0 the ratio is infinite or NaN, and the movement is then
					// used unscaled.
					float framesNeeded = Time.deltaTime / touch.deltaTime;
					if (framesNeeded == 0.0f || float.IsNaN (framesNeeded) || float.IsInfinity (framesNeeded)) {
						framesNeeded = 1.0f;
					}
					Vector2 deltaPosition = touch.deltaPosition * framesNeeded;
					scrollPosition.y += deltaPosition.y;
				}
			}
			// Converts the short popup's GUI band (y from the top) into touch coordinates (y from
			// the bottom). Once the grace period has passed, a touch below or above that band
			// closes the popup.
			if (touch.position.y < Screen.height - (location + Screen.height / 12 - Screen.height / 5 - Screen.height / 8) || touch.position.y > Screen.height - (location - Screen.height / 5 - Screen.height / 8)) {
				if (time > 0.3f) {
					toggle = false;
				}
			}
		}
		if (status == 2) { // checks that the guess is a valid word
			if (GameControl.control.gameType == 0) { // 4-letter
				// Linear scan of the mode's full valid-word list; any exact match moves the round
				// to status 3.
				for (int i = 0; i < GameControl.control.four.Length; i++) {
					if (GameControl.control.four [i] == upperGuess) {
						status = 3;
					}
				}
			} else if (GameControl.control.gameType == 1) { // 5-letter
				for (int i = 0; i < GameControl.control.five.Length; i++) {
					if (GameControl.control.five [i] == upperGuess) {
						status = 3;
					}
				}
			} else if (GameControl.control.gameType == 2) { // 6-letter
				for (int i = 0; i < GameControl.control.six.Length; i++) {
					if (GameControl.control.six [i] == upperGuess) {
						status = 3;
					}
				}
			}
			// With no match, status is still 2 and becomes 4: the prompt turns red and the input
			// is cleared. The next Submit returns to 2.
			if (status == 2) {
				status = 4;
				currentGuess = string.Empty;
			}
		}
		if (status == 3) { //valid word found
			// usedWords keeps each distinct valid guess once, and its count is reported to a
			// leaderboard when leaving.
			if (!GameControl.control.usedWords.Contains (upperGuess)) {
				GameControl.control.usedWords.Add (upperGuess);
			}
			if (upperGuess == word) {
				// When the signed-in user differs from the last one seen, a leaderboard load is
				// requested. Its callback later overwrites mastery with that user's stored score.
				// lastUser is updated at once, so the load is requested only once per change of
				// user.
				if (GameControl.control.lastUser != GooglePlayGames.PlayGamesPlatform.Instance.localUser.id) {
					PlayGamesPlatform.Instance.LoadScores ("LEADERBOARD_MASTERY_ID", (obj) => {
						foreach(IScore score in obj){
							if (score.userID == GooglePlayGames.PlayGamesPlatform.Instance.localUser.id){
								GameControl.control.mastery = (int)score.value;
							}
						}
					});
					GameControl.control.lastUser = GooglePlayGames.PlayGamesPlatform.Instance.localUser.id;
				}
				// A win adds 10, 20 or 30 mastery for 4, 5 or 6 letters, saves, and shows the win
				// window with fireworks.
				if (GameControl.control.gameType == 0) {
					GameControl.control.mastery += 10;
				} else if (GameControl.control.gameType == 1) {
					GameControl.control.mastery += 20;
				} else if (GameControl.control.gameType == 2) {
					GameControl.control.mastery += 30;
				}
				GameControl.control.Save ();
				status = 5;
				Instantiate (fireworks, new Vector3 (0, UnityEngine.Random.Range (1, 1.2f), 0), new Quaternion ());
			} else {
				int amount = 0;
				// Each matched pair is blanked with different characters (' ' in the word, ',' in
				// the guess), so no letter counts twice and blanks never match each other.
				char[] wordLetters = word.ToCharArray ();
				char[] guessLetters = upperGuess.ToCharArray ();
				for (int j = 0; j < wordLetters.Length; j++) { //finds similarities between correct word and guess
					for (int k = 0; k < guessLetters.Length; k++) {
						// Example with word BOOK and guess OBOE: O matches word position 1, B
						// matches 0, the second O matches 2 and E matches nothing, so amount is 3
						// and boxes 0–2 show B, O, O.
						if (guessLetters [j] == wordLetters [k]) {
							amount++;
							showLetters [k] = char.ToString (guessLetters [j]);
							wordLetters [k] = ' ';
							guessLetters [j] = ',';
						}
					}
				}
				// The pending slot receives "WORD - n", lowercased when the lower setting is on.
				// The array then grows by one to make a new empty pending slot.
				if (GameControl.control.lower) {
					guesses [guesses.Length - 1] = upperGuess.ToLower() + " - " + amount;
				} else {
					guesses[guesses.Length - 1] = upperGuess + " - " + amount;
				}
				Array.Resize (ref guesses, guesses.Length + 1);
				currentGuess = string.Empty;
				upperGuess = string.Empty;
				// Back to status 1 so the next guess can be entered.
				status = 1;
			}
		}
	}
}
