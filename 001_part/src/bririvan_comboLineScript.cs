/*
 * Shows or clears one win-line combo graphic built from NGUI sprites. hide switches off every line
 * part, both multi sprites and all five frames, and shows the main control's two demo line
 * numbers. showCombo hides those numbers and lights a pattern chosen by its argument. Start looks
 * up the "main" object's bririvan_mainControl before calling hide, because both methods reach
 * through mainCon.
 */
using UnityEngine;

[System.Serializable]
public class bririvan_comboLineScript : MonoBehaviour {

	private bririvan_mainControl mainCon;
	public UISprite frame1;
	public UISprite frame2;
	public UISprite frame3;
	public UISprite frame4;
	public UISprite frame5;
	public UISprite linePart_a;
	public UISprite linePart_b;
	public UISprite linePart_c;
	public UISprite linePart_d;
	public UISprite linePart_e;
	public UISprite linePart_f;
	public UISprite linePart_g;
	public UISprite linePart_h;
	public UISprite multiL;
	public UISprite multiR;
	
	
	
	public virtual void Start () {
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;	
		hide();
	}
	
	public virtual void hide () {
		linePart_a.enabled = false; 
		linePart_b.enabled = false; 
		linePart_c.enabled = false; 
		linePart_d.enabled = false; 
		linePart_e.enabled = false; 
		linePart_f.enabled = false; 
		linePart_g.enabled = false; 
		linePart_h.enabled = false; 
		multiL.enabled = false; 
		multiR.enabled = false; 
		
		frame1.enabled = false; 
		frame2.enabled = false; 
		frame3.enabled = false; 
		frame4.enabled = false; 
		frame5.enabled = false; 
		
		mainCon.demoLineNumL.enabled = true;
		mainCon.demoLineNumR.enabled = true;
	}
	
	/// <summary>
	/// Only para values 3, 4 and 5 set line parts and frames. Any other value just swaps the demo
	/// numbers for multiL and multiR and leaves line parts and frames as they were.
	/// </summary>
	public virtual void showCombo ( int para  ) {
		
		mainCon.demoLineNumL.enabled = false;
		mainCon.demoLineNumR.enabled = false;
		multiL.enabled = true; 
		multiR.enabled = true; 
		
		
		// 3 lights all eight line parts and frames 1 to 3.
		if(para == 3){
			linePart_a.enabled = true; 
			linePart_b.enabled = true;
			linePart_c.enabled = true; 
			linePart_d.enabled = true; 
			linePart_e.enabled = true; 
			linePart_f.enabled = true; 
			linePart_g.enabled = true; 
			linePart_h.enabled = true;
			
			frame1.enabled = true;
			frame2.enabled = true;
			frame3.enabled = true;
			frame4.enabled = false; 
			frame5.enabled = false;
		} else if (para == 4){
			linePart_a.enabled = true; 
			linePart_b.enabled = true;
			linePart_c.enabled = true; 
			linePart_d.enabled = true; 
			linePart_e.enabled = false; 
			linePart_f.enabled = true; 
			linePart_g.enabled = true;
			linePart_h.enabled = true;
			
			frame1.enabled = true;
			frame2.enabled = true;
			frame3.enabled = true;
			frame4.enabled = true; 
			frame5.enabled = false; 
		}  else if (para == 5){
			linePart_a.enabled = true; 
			linePart_b.enabled = true;
			linePart_c.enabled = true; 
			linePart_d.enabled = true; 
			linePart_e.enabled = false; 
			linePart_f.enabled = true; 
			linePart_g.enabled = false;
			linePart_h.enabled = true;
			
			frame1.enabled = true;
			frame2.enabled = true;
			frame3.enabled = true;
			frame4.enabled = true;
			frame5.enabled = true;
		}
	}
	
	
}
