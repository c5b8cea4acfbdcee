/*
 * Runs a character-select carousel of eight portraits, driven by a float index that starts from
 * the saved "NumPlayerSelecionado" value. Each frame, Update reloads unlock and "SSS" values from
 * PlayerPrefs and writes a price label for the shown slot when both values are zero. It then
 * resets every portrait to a dim, small look, wraps the index into 0–7 and saves it. Next it
 * highlights the selected portrait and calls the matching method, which turns on one preview
 * camera and turns off the other seven. Clicks on the arrows or on a portrait change the index,
 * and the display follows on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Scrollview : MonoBehaviour
{
	public AudioSource soundBotaoLeft;

	public GUIText MoedasParaAbrirPlayer1;

	public GUIText MoedasParaAbrirPlayer2;

	public GUIText MoedasParaAbrirPlayer3;

	public GUIText MoedasParaAbrirPlayer4;

	public GUIText MoedasParaAbrirPlayer5;

	public GUIText MoedasParaAbrirPlayer6;

	public GUIText MoedasParaAbrirPlayer7;

	public GUIText MoedasParaAbrirPlayer8;

	/// <summary>
	/// Tint for portraits that are not selected. Update applies it first and then overwrites it
	/// with grey at alpha 0.2, so the Inspector value is shown only on the first frame.
	/// </summary>
	public Color cor;

	/// <summary>
	/// Carousel index held as a float, valid from 0 to 7. The arrows step it by 1 and a portrait
	/// click sets a fixed value.
	/// </summary>
	public float numberslide;

	public GUITexture BotaoRight;

	public GUITexture BotaoLeft;

	public Camera cam1;

	public Camera cam2;

	public Camera cam3;

	public Camera cam4;

	public Camera cam5;

	public Camera cam6;

	public Camera cam7;

	public Camera cam8;

	public GUITexture naruto;

	public GameObject narutogb;

	public GUITexture sasuke;

	public GameObject sasukegb;

	public GUITexture kakashi;

	public GameObject kakashigb;

	public GUITexture tobirama;

	public GameObject tobiramagb;

	public GUITexture madara;

	public GameObject madaragb;

	public GUITexture neji;

	public GameObject nejigb;

	public GUITexture minato;

	public GameObject minatogb;

	public GUITexture itachi;

	public GameObject itachigb;

	/// <summary>
	/// Unlock values for the eight slots. Any value above zero clears that slot's price label.
	/// </summary>
	public int Player0;

	public int Player1;

	public int Player2;

	public int Player3;

	public int Player4;

	public int Player5;

	public int Player6;

	public int Player7;

	/// <summary>
	/// Values of the keys "SSS1" to "SSS8". A nonzero value stops the matching price text from
	/// being written.
	/// </summary>
	public int sss1;

	public int sss2;

	public int sss3;

	public int sss4;

	public int sss5;

	public int sss6;

	public int sss7;

	public int sss8;


	/// <summary>
	/// Turns off all eight cameras, so the only one left active is the one chosen by the first
	/// Update call.
	/// </summary>
	public virtual void Awake()
	{
		sss1 = PlayerPrefs.GetInt("SSS1");
		sss2 = PlayerPrefs.GetInt("SSS2");
		sss3 = PlayerPrefs.GetInt("SSS3");
		sss4 = PlayerPrefs.GetInt("SSS4");
		sss5 = PlayerPrefs.GetInt("SSS5");
		sss6 = PlayerPrefs.GetInt("SSS6");
		sss7 = PlayerPrefs.GetInt("SSS7");
		sss8 = PlayerPrefs.GetInt("SSS8");
		numberslide = PlayerPrefs.GetInt("NumPlayerSelecionado");
		cam6.active = false;
		cam5.active = false;
		cam2.active = false;
		cam1.active = false;
		cam3.active = false;
		cam4.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Update()
	{
		// Read again every frame, so a value that any script writes to PlayerPrefs takes effect on
		// the next frame.
		sss1 = PlayerPrefs.GetInt("SSS1");
		sss2 = PlayerPrefs.GetInt("SSS2");
		sss3 = PlayerPrefs.GetInt("SSS3");
		sss4 = PlayerPrefs.GetInt("SSS4");
		sss5 = PlayerPrefs.GetInt("SSS5");
		sss6 = PlayerPrefs.GetInt("SSS6");
		sss7 = PlayerPrefs.GetInt("SSS7");
		sss8 = PlayerPrefs.GetInt("SSS8");
		Player0 = PlayerPrefs.GetInt("unlockPlayer0");
		Player1 = PlayerPrefs.GetInt("unlockPlayer1");
		Player2 = PlayerPrefs.GetInt("unlockPlayer2");
		Player4 = PlayerPrefs.GetInt("unlockPlayer4");
		Player5 = PlayerPrefs.GetInt("unlockPlayer5");
		Player6 = PlayerPrefs.GetInt("unlockPlayer6");
		Player7 = PlayerPrefs.GetInt("unlockPlayer7");
		// A price is written only when the index is on that slot and both of its values are zero.
		// For example, with numberslide 4, unlockPlayer4 0 and SSS5 0, label 5 shows "100". Moving
		// away does not clear a label; only a positive unlock value does.
		if (numberslide == 0f && Player0 == 0 && sss1 == 0)
		{
			MoedasParaAbrirPlayer1.text = "200";
		}
		if (numberslide == 1f && Player1 == 0 && sss2 == 0)
		{
			MoedasParaAbrirPlayer2.text = "400";
		}
		if (numberslide == 2f && Player2 == 0 && sss3 == 0)
		{
			MoedasParaAbrirPlayer3.text = "300";
		}
		if (numberslide == 3f && Player3 == 0 && sss4 == 0)
		{
			MoedasParaAbrirPlayer4.text = " ";
		}
		if (numberslide == 4f && Player4 == 0 && sss5 == 0)
		{
			MoedasParaAbrirPlayer5.text = "100";
		}
		if (numberslide == 5f && Player5 == 0 && sss6 == 0)
		{
			MoedasParaAbrirPlayer6.text = "150";
		}
		if (numberslide == 6f && Player6 == 0 && sss7 == 0)
		{
			MoedasParaAbrirPlayer7.text = "30";
		}
		if (numberslide == 7f && Player7 == 0 && sss8 == 0)
		{
			MoedasParaAbrirPlayer8.text = "50";
		}
		// These checks run after the price checks, so an unlocked slot ends the frame with a blank
		// label even if a price was written above.
		if (Player0 > 0)
		{
			MoedasParaAbrirPlayer1.text = " ";
		}
		if (Player1 > 0)
		{
			MoedasParaAbrirPlayer2.text = " ";
		}
		if (Player2 > 0)
		{
			MoedasParaAbrirPlayer3.text = " ";
		}
		if (Player3 > 0)
		{
			MoedasParaAbrirPlayer4.text = " ";
		}
		if (Player4 > 0)
		{
			MoedasParaAbrirPlayer5.text = " ";
		}
		if (Player5 > 0)
		{
			MoedasParaAbrirPlayer6.text = " ";
		}
		if (Player6 > 0)
		{
			MoedasParaAbrirPlayer7.text = " ";
		}
		if (Player7 > 0)
		{
			MoedasParaAbrirPlayer8.text = " ";
		}
		// Every portrait is reset to the dim tint and the small scale. The selected branch below
		// then overrides only its own portrait.
		naruto.guiTexture.color = cor;
		sasuke.guiTexture.color = cor;
		kakashi.guiTexture.color = cor;
		tobirama.guiTexture.color = cor;
		madara.guiTexture.color = cor;
		neji.guiTexture.color = cor;
		minato.guiTexture.color = cor;
		itachi.guiTexture.color = cor;
		cor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
		naruto.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		sasuke.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		kakashi.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		tobirama.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		madara.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		neji.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		minato.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		itachi.transform.localScale = new Vector3(0.1f, 0.23f, 0.1f);
		// Wraps the index at both ends. A right click at 7 gives 8, which becomes 0 here on the
		// next frame. A left click at 0 gives -1, which becomes 7. Values inside 0–7 pass through
		// unchanged.
		if (!(numberslide <= 7f))
		{
			numberslide = 0f;
		}
		if (!(numberslide >= 0f))
		{
			numberslide = 7f;
		}
		// Publishes the wrapped carousel position for other scenes or scripts, truncated to an int.
		PlayerPrefs.SetInt("NumerodaPosDoSlideDePlayers", (int)numberslide);
		// Index to character: 0 Neji (cam6), 1 Madara (cam5), 2 Sasuke (cam3), 3 Naruto (cam1), 4
		// Kakashi (cam2), 5 Tobirama (cam4), 6 Minato (cam7), 7 Itachi (cam8). Each branch raises
		// its portrait to alpha 0.5 and enlarges it to (0.11, 0.28, 0.15).
		if (numberslide == 0f)
		{
			Neji();
			neji.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			neji.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 1f)
		{
			Madara();
			madara.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			sasuke.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			madara.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 2f)
		{
			Sasuke();
			sasuke.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			sasuke.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 3f)
		{
			Naruto();
			naruto.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			naruto.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 4f)
		{
			Kakashi();
			kakashi.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			kakashi.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 5f)
		{
			Tobirama();
			tobirama.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			tobirama.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 6f)
		{
			Minato();
			minato.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			itachi.guiTexture.color = cor;
			minato.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		if (numberslide == 7f)
		{
			Itachi();
			itachi.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			madara.guiTexture.color = cor;
			naruto.guiTexture.color = cor;
			kakashi.guiTexture.color = cor;
			sasuke.guiTexture.color = cor;
			neji.guiTexture.color = cor;
			tobirama.guiTexture.color = cor;
			minato.guiTexture.color = cor;
			itachi.transform.localScale = new Vector3(0.11f, 0.28f, 0.15f);
		}
		// Input is read after the display and the save, so a click shows on the next frame, and
		// the saved index is one frame behind the click. Each check runs on its own, so if several
		// hit in one frame, the last assignment wins, and the portrait checks come after the
		// arrows.
		if (Input.GetMouseButtonDown(0))
		{
			if (BotaoRight.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide++;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (BotaoLeft.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide--;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			// The fixed index set by each portrait click matches the display branches above, so
			// clicking a portrait selects that same portrait.
			if (naruto.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 3f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (sasuke.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 2f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (kakashi.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 4f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (tobirama.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 5f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (madara.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 1f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (neji.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 0f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (minato.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 6f;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (itachi.HitTest(Input.mousePosition))
			{
				soundBotaoLeft.Play();
				numberslide = 7f;
			}
		}
	}

	public virtual void OnGUI()
	{
	}

	/// <summary>
	/// Turns on cam1 and turns off the other seven. Each of the eight camera methods follows this
	/// pattern for its own camera, so after any call exactly one preview camera is on.
	/// </summary>
	public virtual void Naruto()
	{
		cam1.active = true;
		cam2.active = false;
		cam3.active = false;
		cam4.active = false;
		cam5.active = false;
		cam6.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Kakashi()
	{
		cam2.active = true;
		cam1.active = false;
		cam3.active = false;
		cam4.active = false;
		cam5.active = false;
		cam6.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Sasuke()
	{
		cam3.active = true;
		cam2.active = false;
		cam1.active = false;
		cam4.active = false;
		cam5.active = false;
		cam6.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Tobirama()
	{
		cam4.active = true;
		cam2.active = false;
		cam3.active = false;
		cam1.active = false;
		cam5.active = false;
		cam6.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Madara()
	{
		cam5.active = true;
		cam4.active = false;
		cam2.active = false;
		cam3.active = false;
		cam1.active = false;
		cam6.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Neji()
	{
		cam6.active = true;
		cam5.active = false;
		cam4.active = false;
		cam2.active = false;
		cam3.active = false;
		cam1.active = false;
		cam7.active = false;
		cam8.active = false;
	}

	public virtual void Minato()
	{
		cam7.active = true;
		cam8.active = false;
		cam6.active = false;
		cam5.active = false;
		cam4.active = false;
		cam2.active = false;
		cam3.active = false;
		cam1.active = false;
	}

	/// <summary>
	/// Itachi uses cam8, the last slot, reached at index 7 or by wrapping left from 0.
	/// </summary>
	public virtual void Itachi()
	{
		cam8.active = true;
		cam7.active = false;
		cam6.active = false;
		cam5.active = false;
		cam4.active = false;
		cam2.active = false;
		cam3.active = false;
		cam1.active = false;
	}

	public virtual void Main()
	{
	}
}
