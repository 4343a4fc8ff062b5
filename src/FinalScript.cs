/*
 * Shows the quiz result. On start it reads the winning blogger-type index from the GameScript on
 * the GameControl object, saves it to PlayerPrefs, shows an interstitial ad and sets the result
 * sprite. Buttons then restart the quiz, go on to the post_final scene, open a store page, or
 * build a share link whose text and image are chosen by the same index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FinalScript : MonoBehaviour {
	int finalresult;
	int overtimer;
	int i;
	public GameObject final_a;
	Image image_a;
	
	/// <summary>
	/// Ten result labels, one per blogger type. finalresult (0 to 9) indexes this array and
	/// aboutPic together, so both must keep ten entries in the same order.
	/// </summary>
	string[] aboutText = new string[] {"Лайфстайл",
		"Бьюьти-блогер",
		"Киноблогер",
		"Шоу-блог",
		"Летсплеер",
		"Техно-блог",
		"Юмористический блог",
		"Пранкер",
		"Новостной блог",
		"Обучающий блог"};

	string[] aboutPic = new string[] {"https://pp.vk.me/c638016/v638016530/e881/sUZ0o43_B04.jpg",
		"https://pp.vk.me/c638016/v638016530/e888/v8I4MGvWwxs.jpg",
		"https://pp.vk.me/c638016/v638016530/e88f/HwsDaZxpTko.jpg",
		"https://pp.vk.me/c638016/v638016530/e896/B5IHdWCYz9s.jpg",
		"https://pp.vk.me/c638016/v638016530/e89d/qPXSHMQwAlg.jpg",
		"https://pp.vk.me/c638016/v638016530/e8a4/tt5zdvwGSjI.jpg",
		"https://pp.vk.me/c638016/v638016530/e8ab/JlbZYyJx1mo.jpg",
		"https://pp.vk.me/c638016/v638016530/e8b2/_SvqHhZeJR0.jpg",
		"https://pp.vk.me/c638016/v638016530/e8b9/a1_zrCvG65Q.jpg",
		"https://pp.vk.me/c638016/v638016530/e8c0/NQaETJhbVUc.jpg"};
	string Description, ImageUrl;
	string ApplicationLink = "https://play.google.com/store/apps/details?id=com.AlviRix.VideoBloggerTest";//тут ссылка на приложение в маркете 


	void Start () {
		// A GameControl object carrying a GameScript must still exist in this scene when Start
		// runs.
		finalresult = GameObject.Find ("GameControl").GetComponent<GameScript>().finalresult;
		PlayerPrefs.SetFloat("hiscore", finalresult);
		EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
		overtimer = 0;
		image_a = final_a.GetComponent<Image>();
		// Result sprites are numbered from 1, so index 3 loads ach/ach4.
		image_a.sprite = Resources.Load<Sprite>("ach/ach"+(finalresult+1));
	}
	
	public void vk_share()
	{
		//вконтакте))
		Description = aboutText[finalresult];
		ImageUrl = aboutPic[finalresult];
		// Each part is escaped with EscapeDataString so that spaces, Cyrillic text and the slashes
		// inside the links survive as query values.
		Application.OpenURL("https://m.vk.com/share.php?url="+System.Uri.EscapeDataString(ApplicationLink) + "&title=" + System.Uri.EscapeDataString("Я прошел Видео Блогер Тест. Мой результат: " + Description + " " + ImageUrl) + "&description=" + System.Uri.EscapeDataString("Я прошел Видео Блогер Тест. Мой результат: " + Description) + "&image=" + System.Uri.EscapeDataString(ImageUrl));
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) // если мы нажали кнопку назад...
		{
			Application.Quit(); // закрываем приложение
		}
		if (overtimer < 100) {
			overtimer++;
		}
	}

	public void click_restart()
	{
		//from final to game_01
		SceneManager.LoadScene("Game_01");
	}
	public void click_next()
	{
		//from final to post_final
		SceneManager.LoadScene("post_final");
	}
	public void click2()
	{
		//to Rate2
		Application.OpenURL("https://play.google.com/store/apps/details?id=comRalveNo.BloggerEyesTest");
	}
}
