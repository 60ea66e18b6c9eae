/*
 * The start: does the host's part for the scripts in src/. It registers scenes 0 to 8 with what
 * each holds (a script's public objects get plain objects named after the field), loads scene 0,
 * then reads the player's input from standard input, a command a line, until the input ends or
 * the game quits. The engine stand-in in stubs/ prints what happens.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Host
{
	static readonly string[] triggerTags =
	{
		"tagRing", "tagdindingKanan", "tagdindingKananAtas", "tagdindingKiri", "tagdindingKiriAtas",
		"tagsuaraAtap", "tagdindingKananBaru", "tagsuaralantaiBawah", "tagpicuAtas", "tagpicuBawah"
	};

	static void Main()
	{
		RegisterScenes();
		SceneManager.LoadScene(0);
		Play(Console.In);
	}

	public static void RegisterScenes()
	{
		Engine.Register(0, "main", () =>
		{
			Add<ProgramRaksasa>(new GameObject("ProgramRaksasa"));
			Add<StartAppBackPlugin>(new GameObject("StartAppBackPlugin"));
		});
		Engine.Register(1, "ScenKover", () =>
		{
			Add<PilihKecepatan>(new GameObject("gambarPilih"));
			Add<PijitTombolDepan>(new GameObject("PijitTombolDepan"));
		});
		Engine.Register(2, "SkenLepel", () => Add<LepelPanggilKeranjang>(new GameObject("LepelPanggilKeranjang")));
		Engine.Register(3, "KeranjangSatu", BuildKeranjangSatu);
		Engine.Register(4, "MusikPertama", () => { });
		Engine.Register(5, "MusikAsik", () => { });
		Engine.Register(6, "MusikFinish", () => { });
		Engine.Register(7, "Selesai", () => Add<SelesaiProg>(new GameObject("SelesaiProg")));
		Engine.Register(8, "Bahagia", () => { });
	}

	static void BuildKeranjangSatu()
	{
		// the ball stands below KotakMerahSusuSomprete and left of KotakMerahJarakHorizontal: in the throw zone
		GameObject bola = new GameObject("bola");
		bola.AddComponent<Rigidbody2D>();
		Add<BolaTormerel>(bola);
		Add<SuaraBola>(bola);
		new GameObject("KotakMerahSusuSomprete").transform.position = new Vector3(0f, 1f, 0f);
		new GameObject("KotakMerahJarakHorizontal").transform.position = new Vector3(1f, 0f, 0f);

		foreach (string tag in triggerTags)
		{
			GameObject picu = new GameObject(tag);
			picu.tag = tag;
			picu.AddComponent<Collider2D>();
		}

		Add<ProgramWaktu>(new GameObject("ProgramWaktu"));
		Add<PanggilPause>(new GameObject("PanggilPause"));

		ProgramMerePusing mere = Add<ProgramMerePusing>(new GameObject("ProgramMerePusing"));
		mere.mereBolaSatu = mere.mereLatarSatu = 1;
		mere.mereBolaDua = mere.mereLatarDua = 2;
		mere.mereBolaTiga = mere.mereLatarTiga = 3;
		mere.mereBolaEmpat = mere.mereLatarEmpat = 4;
		mere.mereBolaLima = mere.mereLatarLima = 5;
		mere.mereBolaEnam = mere.mereLatarEnam = 6;
		mere.mereBolaTujuh = mere.mereLatarTujuh = 7;

		for (int pertama = 1; pertama <= 11; pertama += 10)
		{
			string lepel = " " + pertama + "-" + (pertama + 9);
			ProgramNaikLevel naik = Add<ProgramNaikLevel>(new GameObject("ProgramNaikLevel" + lepel), lepel);
			naik.lepelPertama = pertama;
			naik.lepelKedua = pertama + 9;
			DestroySompretex sompretex = Add<DestroySompretex>(new GameObject("DestroySompretex" + lepel));
			sompretex.lepelFirst = pertama;
			sompretex.lepelSecond = pertama + 9;
		}
	}

	// Adds a script as the scene would hold it: each public object field gets the scene's object of
	// that name, else a new child object named after the field (and the suffix), and each texture a
	// blank placeholder.
	static T Add<T>(GameObject obyek, string suffix = "") where T : MonoBehaviour, new()
	{
		T script = obyek.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			string name = field.Name + suffix;
			if (field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, new Texture2D());
			}
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, Engine.Find(o => o.name == name) ?? Child(obyek, name));
			}
			if (field.FieldType == typeof(Text))
			{
				field.SetValue(script, Child(obyek, name).AddComponent<Text>());
			}
		}
		return script;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	public static void Play(TextReader input)
	{
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string[] kata = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				Command(kata);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Engine.output.WriteLine("can't read: " + line);
			}
		}
	}

	static void Command(string[] kata)
	{
		if (kata.Length == 0)
		{
			return;
		}
		switch (kata[0])
		{
			case "wait":
				for (int frame = (int)Math.Round(Number(kata[1]) / Engine.FrameTime); frame > 0 && !Engine.quit; frame--)
				{
					Engine.Frame();
				}
				break;
			case "tap":
				Engine.Tap(new Vector2(Number(kata[1]), Number(kata[2])));
				Engine.Frame();
				break;
			case "touch":
				Engine.SetTouch(Enum.Parse<TouchPhase>(kata[1], true), new Vector2(Number(kata[2]), Number(kata[3])));
				Engine.Frame();
				break;
			case "enter":
				Trigger("OnTriggerEnter2D", kata[1]);
				break;
			case "exit":
				Trigger("OnTriggerExit2D", kata[1]);
				break;
			case "escape":
				Engine.KeyUp(KeyCode.Escape);
				Engine.Frame();
				break;
			case "offline":
				Engine.online = false;
				break;
			default:
				throw new FormatException();
		}
	}

	static void Trigger(string message, string tag)
	{
		GameObject bola = Engine.Find(o => o.name == "bola");
		GameObject picu = Engine.Find(o => o.CompareTag(tag));
		if (bola == null || picu == null)
		{
			Engine.output.WriteLine("no ball or no " + tag + " in the loaded scenes");
			return;
		}
		Engine.Send(bola, message, picu.GetComponent<Collider2D>());
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
