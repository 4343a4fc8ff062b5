/*
 * Runs a twelve-question personality quiz that scores the player against ten blogger types. Each
 * frame, Update shows the current question text and loads five weight arrays, one for each answer
 * button, for question start_q. A button handler adds its array to the running scores, advances
 * start_q and swaps the answer sprites for the next question. Once start_q reaches total_q, Update
 * puts the highest-scoring type into finalresult and loads Final_screen, where FinalScript reads
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameScript : MonoBehaviour {

	/// <summary>
	/// Index of the question on screen, starting at 0. Only the click handlers advance it.
	/// </summary>
	int start_q;
	int i;
	int maxscore;
	public int finalresult;
	/// <summary>
	/// Must stay in step with the 12 entries of q_text and the 12 cases in Update's switch.
	/// </summary>
	public int total_q = 12; // total count of the questions
	/// <summary>
	/// Running total for each blogger type, in the same order as FinalScript's result labels.
	/// </summary>
	public int[] scores = new int[10]; // bloggers types
	/// <summary>
	/// Weights added to scores when answer 1 is picked. v2 to v5 do the same for the other buttons,
	/// and Update replaces all five for each question.
	/// </summary>
	int[] v1 = new int[10];
	int[] v2 = new int[10];
	int[] v3 = new int[10];
	int[] v4 = new int[10];
	int[] v5 = new int[10];
	public GameObject question;
	public GameObject question_text;
	public GameObject v1button;
	public GameObject v2button;
	public GameObject v3button;
	public GameObject v4button;
	public GameObject v5button;
	Image myImageComponent;
	Image v1image;
	Image v2image;
	Image v3image;
	Image v4image;
	Image v5image;
	string[] q_text = new string[] {"Что для тебя youtube?",
		"В торговом центре я обычно:",
		"Если я опаздываю, то обычно потому-что...",
		"Идеальный подарок - это...",
		"Лучшее место для свидания...",
		"В свой выходной день я...",
		"В людях меня в ПЕРВУЮ очередь интересует...",
		"Чаще всего я выкладываю в инстаграм...",
		"В школе / универе я обычно...",
		"Оцени свою адекватность",
		"Твоя жизненная позиция",
		"О чем ты мечтаешь?"};

	static Interstitial.SimpleDelegate c;

	void Start() {

		// Prepared here so that FinalScript.Start can show it on the result screen.
		EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("YOUR_AD_UNIT_ID");
		// When an ad sends the player out of the app, this handler calls ShowInterstitial again.
		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdLeftApplication = 
			() => {
				EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
			};

		v1image = v1button.GetComponent<Image>();
		v2image = v2button.GetComponent<Image>();
		v3image = v3button.GetComponent<Image>();
		v4image = v4button.GetComponent<Image>();
		v5image = v5button.GetComponent<Image>();
		// Update sets the same text every frame; this line sets question 0 before the first frame.
		question_text.GetComponentInChildren<Text>().text = q_text [0];
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) // если мы нажали кнопку назад...
		{
			Application.Quit(); // закрываем приложение
		}
		if (start_q >= total_q)
		{
			//выбираем победителя 
			//load the final screen and the result
			maxscore = scores[0];
			for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
			{
				if (scores[i] > maxscore) {
					maxscore = scores[i];
					finalresult=i;
				}
			}
			//переходим к картинке с результатом
			SceneManager.LoadScene("Final_screen");
		}
		// Guarded because q_text has no entry at index total_q once the last answer is given.
		if (start_q < total_q)
		{
			question_text.GetComponentInChildren<Text>().text = q_text[start_q];}

		// The arrays are rebuilt each frame for start_q, so a click reads the weights of the
		// question on screen. Each row has ten entries, one per type, with values from 0 to 2. No
		// case matches past 11, so the last arrays stay in place.
		switch (start_q)
		{
		// Picking answer 1 on the first question adds 1 to types 0 and 3 and 2 to types 6 and 7.
		case 0:
			v1 = new int[] {1, 0, 0, 1, 0, 0, 2, 2, 0, 0};
			v2 = new int[] {0, 1, 2, 0, 1, 2, 0, 0, 2, 2};
			v3 = new int[] {2, 1, 0, 1, 1, 0, 1, 1, 1, 0};
			v4 = new int[] {1, 2, 1, 1, 1, 0, 0, 0, 1, 0};
			v5 = new int[] {1, 0, 0, 2, 2, 0, 1, 1, 0, 0};
			break;
		case 1:
			v1 = new int[] {2, 1, 0, 1, 0, 0, 2, 2, 0, 0};
			v2 = new int[] {2, 1, 0, 0, 2, 2, 0, 0, 0, 0};
			v3 = new int[] {0, 2, 0, 0, 0, 0, 0, 0, 0, 0};
			v4 = new int[] {0, 0, 2, 0, 1, 0, 1, 0, 0, 0};
			v5 = new int[] {1, 0, 1, 2, 1, 1, 1, 1, 2, 2};
			break;
		case 2:
			v1 = new int[] {1, 2, 0, 0, 0, 0, 1, 0, 0, 0};
			v2 = new int[] {0, 0, 1, 2, 2, 2, 0, 0, 0, 0};
			v3 = new int[] {0, 1, 2, 1, 1, 1, 2, 0, 1, 2};
			v4 = new int[] {1, 2, 1, 0, 0, 1, 1, 0, 2, 0};
			v5 = new int[] {2, 1, 0, 1, 0, 0, 2, 2, 0, 0};
			break;
		case 3:
			v1 = new int[] {1, 2, 0, 0, 0, 0, 0, 0, 0, 0};
			v2 = new int[] {1, 1, 1, 0, 1, 2, 0, 0, 1, 2};
			v3 = new int[] {0, 0, 2, 1, 2, 1, 1, 1, 1, 0};
			v4 = new int[] {0, 0, 1, 0, 0, 0, 0, 0, 2, 2};
			v5 = new int[] {2, 0, 0, 2, 0, 0, 2, 2, 0, 0};
			break;
		case 4:
			v1 = new int[] {1, 2, 0, 0, 0, 0, 0, 0, 0, 0};
			v2 = new int[] {0, 0, 2, 2, 1, 1, 1, 0, 1, 1};
			v3 = new int[] {0, 0, 1, 0, 2, 2, 0, 0, 1, 1};
			v4 = new int[] {2, 0, 0, 1, 1, 1, 2, 2, 1, 0};
			v5 = new int[] {1, 1, 1, 1, 0, 1, 0, 0, 2, 2};
			break;
		case 5:
			v1 = new int[] {2, 2, 0, 2, 0, 0, 1, 2, 0, 0};
			v2 = new int[] {1, 1, 1, 0, 1, 2, 0, 0, 2, 2};
			v3 = new int[] {0, 0, 2, 0, 2, 2, 0, 1, 0, 1};
			v4 = new int[] {1, 2, 0, 0, 0, 0, 0, 0, 1, 0};
			v5 = new int[] {2, 1, 0, 2, 0, 0, 2, 2, 1, 1};
			break;
		case 6:
			v1 = new int[] {2, 1, 0, 2, 0, 0, 2, 2, 1, 0};
			v2 = new int[] {1, 2, 1, 1, 0, 0, 1, 1, 1, 0};
			v3 = new int[] {1, 0, 1, 2, 1, 1, 2, 2, 0, 0};
			v4 = new int[] {0, 1, 1, 2, 1, 1, 1, 0, 2, 2};
			v5 = new int[] {0, 1, 2, 0, 2, 2, 1, 0, 2, 2};
			break;
		case 7:
			v1 = new int[] {2, 1, 0, 2, 2, 1, 1, 1, 1, 0};
			v2 = new int[] {2, 2, 0, 1, 0, 0, 1, 1, 0, 0};
			v3 = new int[] {0, 2, 2, 0, 0, 1, 0, 0, 0, 1};
			v4 = new int[] {1, 1, 1, 1, 1, 0, 2, 2, 1, 0};
			v5 = new int[] {0, 0, 2, 0, 1, 2, 1, 0, 2, 2};
			break;
		case 8:
			v1 = new int[] {0, 0, 2, 0, 0, 2, 0, 0, 1, 2};
			v2 = new int[] {2, 1, 1, 2, 1, 0, 1, 2, 0, 0};
			v3 = new int[] {0, 0, 1, 0, 2, 2, 0, 1, 1, 0};
			v4 = new int[] {0, 0, 2, 1, 1, 1, 0, 0, 2, 1};
			v5 = new int[] {2, 2, 0, 2, 0, 0, 2, 2, 2, 0};
			break;
		case 9:
			v1 = new int[] {0, 1, 2, 0, 0, 2, 0, 0, 2, 2};
			v2 = new int[] {2, 2, 2, 1, 1, 2, 1, 1, 1, 2};
			v3 = new int[] {2, 1, 1, 2, 2, 1, 1, 1, 0, 0};
			v4 = new int[] {2, 0, 0, 2, 2, 0, 2, 2, 0, 0};
			v5 = new int[] {1, 0, 0, 1, 1, 0, 2, 2, 0, 0};
			break;
		case 10:
			v1 = new int[] {2, 1, 0, 1, 2, 1, 1, 1, 0, 0};
			v2 = new int[] {1, 2, 2, 0, 0, 0, 0, 0, 0, 0};
			v3 = new int[] {1, 1, 0, 2, 1, 0, 2, 2, 0, 0};
			v4 = new int[] {0, 0, 0, 0, 2, 2, 0, 0, 1, 1};
			v5 = new int[] {0, 0, 2, 0, 1, 2, 0, 0, 2, 2};
			break;
		case 11:
			v1 = new int[] {1, 2, 2, 1, 1, 1, 2, 0, 0, 1};
			v2 = new int[] {0, 0, 0, 0, 2, 2, 0, 0, 1, 1};
			v3 = new int[] {1, 1, 0, 2, 0, 0, 2, 2, 1, 0};
			v4 = new int[] {2, 1, 1, 1, 0, 0, 0, 0, 2, 0};
			v5 = new int[] {1, 1, 2, 0, 0, 1, 0, 0, 1, 2};
			break;
		}	
	}

	/// <summary>
	/// start_q is raised before adding, yet v1 still holds the shown question's weights because
	/// Update has not run since. The new start_q + 1 then names the sprite files, so leaving
	/// question 0 loads v1/var2 through v5/var2.
	/// </summary>
	public void click1()
	{
		start_q++;
		for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
		{
			scores[i] += v1[i];
		}
		v1image.sprite = Resources.Load<Sprite>("v1/var"+(start_q+1));
		v2image.sprite = Resources.Load<Sprite>("v2/var"+(start_q+1));
		v3image.sprite = Resources.Load<Sprite>("v3/var"+(start_q+1));
		v4image.sprite = Resources.Load<Sprite>("v4/var"+(start_q+1));
		v5image.sprite = Resources.Load<Sprite>("v5/var"+(start_q+1));
	}
	/// <summary>
	/// click2 to click5 repeat click1's steps, each with its own answer's weights.
	/// </summary>
	public void click2()
	{
		start_q++;
		for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
		{
			scores[i] += v2[i];
		}
		v1image.sprite = Resources.Load<Sprite>("v1/var"+(start_q+1));
		v2image.sprite = Resources.Load<Sprite>("v2/var"+(start_q+1));
		v3image.sprite = Resources.Load<Sprite>("v3/var"+(start_q+1));
		v4image.sprite = Resources.Load<Sprite>("v4/var"+(start_q+1));
		v5image.sprite = Resources.Load<Sprite>("v5/var"+(start_q+1));
	}
	public void click3()
	{
		start_q++;
		for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
		{
			scores[i] += v3[i];
		}
		v1image.sprite = Resources.Load<Sprite>("v1/var"+(start_q+1));
		v2image.sprite = Resources.Load<Sprite>("v2/var"+(start_q+1));
		v3image.sprite = Resources.Load<Sprite>("v3/var"+(start_q+1));
		v4image.sprite = Resources.Load<Sprite>("v4/var"+(start_q+1));
		v5image.sprite = Resources.Load<Sprite>("v5/var"+(start_q+1));
	}
	public void click4()
	{
		start_q++;
		for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
		{
			scores[i] += v4[i];
		}
		v1image.sprite = Resources.Load<Sprite>("v1/var"+(start_q+1));
		v2image.sprite = Resources.Load<Sprite>("v2/var"+(start_q+1));
		v3image.sprite = Resources.Load<Sprite>("v3/var"+(start_q+1));
		v4image.sprite = Resources.Load<Sprite>("v4/var"+(start_q+1));
		v5image.sprite = Resources.Load<Sprite>("v5/var"+(start_q+1));
	}
	public void click5()
	{
		start_q++;
		for (i=0; i<10; i++) // пробегаемся по всем 10 типам блогеров
		{
			scores[i] += v5[i];
		}
		v1image.sprite = Resources.Load<Sprite>("v1/var"+(start_q+1));
		v2image.sprite = Resources.Load<Sprite>("v2/var"+(start_q+1));
		v3image.sprite = Resources.Load<Sprite>("v3/var"+(start_q+1));
		v4image.sprite = Resources.Load<Sprite>("v4/var"+(start_q+1));
		v5image.sprite = Resources.Load<Sprite>("v5/var"+(start_q+1));
	}
}
