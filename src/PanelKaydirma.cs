/*
 * Slides the object named "GenelPanel" sideways between pages 1200 units apart, placing page n at
 * x = -(n*1200). Update turns a quick horizontal drag of the first touch into a one-page step
 * through Solakaydir or Sagakaydir, which share a 0.2-second realtime cooldown flag and animate
 * with panelKaydirma. Button_Kaydir animates straight to any page. All paths read and write
 * kaymadurum, the current page.
 */
using UnityEngine;
using System.Collections;

public class PanelKaydirma : MonoBehaviour {

    Touch touch;
	float Dx;
	float Dy;
	GameObject GenelPanel;
	int kaymadurum = 0;
	bool kaydirma = false;
	public int kaydirmaUzunlugu = 30;
	public int kaydirmaDikeyuzuluk = 50;
	public int kaydırmahizi = 1;
	void Start () {
		GenelPanel = GameObject.Find ("GenelPanel");
	}
	void Update () {
		if (Input.touchCount > 0) {
			touch = Input.GetTouch(0);
			Dx = touch.deltaPosition.x;
			Dy = touch.deltaPosition.y;
			// deltaPosition is movement since the last frame, so only a fast drag triggers;
			// vertical movement must stay strictly inside ±kaydirmaDikeyuzuluk.
			if(Dx > kaydirmaUzunlugu && Dy>-kaydirmaDikeyuzuluk && Dy<kaydirmaDikeyuzuluk){
				Solakaydir();
			} else if(Dx < -kaydirmaUzunlugu && Dy>-kaydirmaDikeyuzuluk && Dy<kaydirmaDikeyuzuluk){
				Sagakaydir();
			}
		}
	}
	void Solakaydir(){
		if(kaydirma==false){
		kaydirma = true;
		StartCoroutine(kaydirmaCollDown());
		kaymadurum--;
		// Swipes keep the page within 0 to 3; a step past either end is undone, yet the cooldown
		// still runs.
		if(kaymadurum >= 0){
			StartCoroutine (panelKaydirma (-(kaymadurum*1200),1));
		}else{
			kaymadurum ++;
		}
		}
	}
	void Sagakaydir(){
		if(kaydirma == false){
		kaydirma = true;
		StartCoroutine(kaydirmaCollDown());
		kaymadurum ++;
		if(kaymadurum<4){
				StartCoroutine (panelKaydirma (-(kaymadurum*1200),-1));
			}else{
				kaymadurum --;
		}
		}
	}
	public void Button_Kaydir(int ButtonSira){
		StartCoroutine (Button_kaydir_Couroute (ButtonSira));
	}
	IEnumerator Button_kaydir_Couroute(int ButtonSira){
		int CRoffset = -(kaymadurum*1200);
		// yon is +1 when moving to a lower page and -1 for a higher page. The positions lie
		// 10*distance*speed units apart, and the last is distance*1200 from the first. For example,
		// going from 0 to 2 at speed 1 moves 20 units per step and ends at -2400.
		int yon = (int)Mathf.Sign(kaymadurum-ButtonSira);
		// Mathf.Sign returns 1 for zero, hence this override.
		if (ButtonSira == kaymadurum) {
			yon = 0;
		}
		int ekranfarki = kaymadurum - ButtonSira;
		if (ekranfarki < 0) {
			ekranfarki *= -1;
		}
		int carpim = 10 * ekranfarki;
		for (int i = 0; i <= 120/kaydırmahizi; i++) {
			GenelPanel.GetComponent<RectTransform>().offsetMin = new Vector2 (CRoffset + i*(carpim*kaydırmahizi)*yon, 0);
			GenelPanel.GetComponent<RectTransform>().offsetMax = new Vector2 (CRoffset + i*(carpim*kaydırmahizi)*yon, 0);
			yield return new WaitForSecondsRealtime (0.001f);
		}
		// Set only after the animation, so a swipe during it starts from the old page.
		kaymadurum = ButtonSira;
	}
	IEnumerator panelKaydirma(int offset ,int yon){
		// Starts one page behind the target: going 0 to 1 at speed 1 gives offset -1200 + 1200 =
		// 0, then i runs 0..60 in steps of 20, ending at -1200.
		offset += -1*yon*1200;
		int carpim = 10;
		for (int i = 0; i <= 120/(kaydırmahizi*2); i++) {
			GenelPanel.GetComponent<RectTransform>().offsetMin = new Vector2 (offset + i*(carpim*kaydırmahizi*2)*yon, 0);
			GenelPanel.GetComponent<RectTransform>().offsetMax = new Vector2 (offset + i*(carpim*kaydırmahizi*2)*yon, 0);
			yield return new WaitForSecondsRealtime (0.001f);
		}
	}
	IEnumerator kaydirmaCollDown(){
		yield return new WaitForSecondsRealtime (0.2f);
		kaydirma = false;
	}
}
