// Does the engine's part: builds the scenes, runs the frames and turns typed lines into touches.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program {
	static void Main(string[] args) {
		Run(args, Console.In);
	}

	/// <summary>
	/// Commands after start-up need a SplashScreen that calls SceneManager.LoadScene; the returned
	/// player lets a caller inspect it after a later run has cleared the scene.
	/// </summary>
	public static GameObject Run(string[] args, TextReader input) {
		GameObject splash = new GameObject("SplashScreen");
		SplashScreen screen = splash.AddComponent<SplashScreen>();
		screen.splashLogo = splash.AddComponent<Image>();
		screen.loadlevel = args[0];
		// Cleared so the loop below waits for a fresh load; SceneManager.LoadScene sets it and
		// also empties the live list, which removes the splash object.
		SceneManager.loadedScene = null;
		int frames = 0;
		// One 60 fps frame per pass, counted for the report; nothing stops the loop if no load
		// ever happens.
		for (; SceneManager.loadedScene == null; frames++) {
			MonoBehaviour.RunFrame(1 / 60f);
		}
		Console.WriteLine(SceneManager.loadedScene + " loaded after " + frames + " frames");

		GameObject player = new GameObject(args.Length > 1 ? args[1] : "Player");
		Animator animator = player.AddComponent<Animator>();
		PlayerInputControllerC controller = player.AddComponent<PlayerInputControllerC>();
		JoystickEvent joystickEvent = player.AddComponent<JoystickEvent>();
		GameObject quests = new GameObject("QuestManager");
		quests.AddComponent<QuestManager>().players = new[] { player };
		Tutorials tutorials = quests.AddComponent<Tutorials>();
		tutorials.progress = 1;
		new GameObject("FootprintSystem").AddComponent<FootprintSystem>();
		// The stub joystick sends its object name, Move_Turn_Joystick1, as joystickName with every
		// event.
		EasyJoystick joystick = joystickEvent.easyJoystick = new GameObject("Move_Turn_Joystick1").AddComponent<EasyJoystick>();
		joystickEvent.RunBtn = new GameObject("RunBtn");
		Button button = joystickEvent.RunBtn.AddComponent<Button>();
		// One frame so every new behaviour runs Start before the first command is read.
		MonoBehaviour.RunFrame(1 / 60f);

		for (string line; (line = input.ReadLine()) != null;) {
			string[] word = line.Split(' ');
			if (word[0] == "run") {
				button.onClick.Invoke();
			} else if (word[0] == "move") {
				joystick.Move(new Vector2(float.Parse(word[1]), float.Parse(word[2])));
			} else if (word[0] == "end") {
				joystick.Lift();
			} else if (word[0] == "jump") {
				controller.alwJump = !controller.alwJump;
			} else if (word[0] == "wait") {
				// Seconds become frames at 60 per second, rounded: wait 0.1 runs 6 frames.
				for (int i = 0; i < Math.Round(float.Parse(word[1]) * 60); i++) {
					MonoBehaviour.RunFrame(1 / 60f);
				}
			}
			// A status line follows every command, even an unknown one, and the tests read these
			// lines back.
			Console.WriteLine(string.Join(" ", animator.values.Select(v => v.Key + "=" + v.Value)) + " speed=" + joystick.speed.y + " progress=" + tutorials.progress);
		}
		return player;
	}
}
