/*
 * A Unity scene that plays a guided building sequence. It opens with a camera pan and a mixer
 * button, then loops through barrel pours into a bowl, shovel taps and wall pieces, and ends by
 * showing a button that loads the next scene. Control passes from step to step through chained
 * DOTween OnComplete callbacks and Invoke delays, so each step starts only when the previous
 * animation has finished. GameManager.Instance.counter is shared by every step: it is reset to 0
 * before the first pour, raised in step3 and step7, and its value decides the camera view, the
 * bowl spot, the wall piece and the next step. The public step methods (step2, step3, step6,
 * step7, step8, step11) can also be called from other scripts.
 */
using UnityEngine;
using DG;
using DG.Tweening;

public class scene5 : MonoBehaviour
{
	/// <summary>
	/// Fill level of the bowl's inner child. It is set back to 1 in step2 after a pour, and each
	/// centerlayerbowl call takes away 0.2, so five taps scale it 1 → 0.8 → 0.6 → 0.4 → 0.2 → about
	/// 0 (float rounding).
	/// </summary>
	float cementLeft=1;
	public GameObject truck, tire1, tire2, cam, bowl, barel, barel2, innerlayer, bg2;

	/// <summary>
	/// Moves the shared "Arrow1" hint to (pX, pY) and restarts its bounce. Stopping iTween and
	/// removing both effect components first means only one DownArrowEffect drives the arrow at a
	/// time. The arrow stays transparent until the last line, so it never shows at its old spot.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow1"));
		if (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow1").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow1").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

	}

	void Start ()
	{
		// Fixes the camera to a 3:2 width-to-height ratio, whatever the screen shape.
		Camera.main.aspect = 1.5f;
		// The first pan to the lower-left view ends by clearing the shared counter and arming the
		// mixer button.
		cam.transform.DOMove (new Vector3 (-4.7f, -1.91f, -10), 2, false).OnComplete (delegate() {
			GameManager.Instance.counter = 0;
			step ();
		});
	}

	void step()
	{
		GameObject.Find ("rots").GetComponent<tk2dButton> ().enabled = true;
		downArrow (-8.78f, -2.1f);
	}

	/// <summary>
	/// Mixer press. The 8-second DOScale on "base" also serves as the mixing timer, and its
	/// callback stops the animator, the particles and the sound.
	/// </summary>
	void btn()
	{
		GameObject.Find ("Concrete").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("rots").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("rots").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("mixture").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("base").transform.DOScale (new Vector3 (1, 1, 1), 8).OnComplete (delegate() {
			GameObject.Find ("rots").GetComponent<tk2dSpriteAnimator> ().Stop ();
			GameObject.Find ("mixture").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Concrete").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("bus").GetComponent<AudioSource> ().Play ();

			// snd cycles through 1 to 9 to pick the greet/task/pr objects by name, for example 9 →
			// 10 → back to 1. step2 uses the same wrap.
			GameManager.Instance.snd++;

			if(GameManager.Instance.snd>9)
			{
				GameManager.Instance.snd=1;
			}

			GameObject.Find ("greet"+GameManager.Instance.snd).GetComponent<AudioSource> ().Play ();
			GameObject.Find ("task"+GameManager.Instance.snd).GetComponent<AudioSource> ().Play ();
			GameObject.Find ("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem> ().Play ();

			// Each tire turns 360° every 2 seconds with no loop limit (-1). Incremental looping
			// keeps adding rotation, and only the DOPause calls after the truck arrives stop it.
			tire1.transform.DORotate (new Vector3 (0f, 0f, 360), 2, RotateMode.LocalAxisAdd).SetEase (Ease.Linear).SetLoops (-1, LoopType.Incremental);
			tire2.transform.DORotate (new Vector3 (0f, 0f, 360), 2, RotateMode.LocalAxisAdd).SetEase (Ease.Linear).SetLoops (-1, LoopType.Incremental);

			truck.transform.DOMove (new Vector3 (-11.77f, -3.08f, 0), 4, false).OnComplete (delegate() {
				
				GameObject.Find ("bus").GetComponent<AudioSource> ().Stop ();			
				// The counter is cleared again before step1, so the first pour round starts
				// counting from 0.
				GameManager.Instance.counter = 0;
				tire1.transform.DOPause ();
				tire2.transform.DOPause ();

				cam.transform.DOMove (new Vector3 (-4.7f, -1.91f, -10), 2, false).OnComplete (delegate() {
					step1();
				});
			});
		});
	}

	void step1()
	{
		// The half-second camera tween returns to the lower-left view. It acts only as a short
		// pause when the camera is already there, as it is after btn. Bowl and barrel then slide
		// in one after the other.
		cam.transform.DOMove (new Vector3 (-4.7f, -1.91f, -10), 0.5f, false).OnComplete (delegate() {
			bowl.transform.DOMove (new Vector3 (-8.64f, -4.84f, 0), 1, false).OnComplete (delegate() {
				barel.transform.DOMove (new Vector3 (-2f, -4.11f, 0), 1, false).OnComplete (delegate() {
					downArrow (barel.transform.position.x, barel.transform.position.y + 0.5f);
					barel.GetComponent<BoxCollider> ().enabled = true;
					bowl.GetComponent<BoxCollider> ().enabled = true;
					// The arrow, the colliders and the drag5 component are set up only after the
					// barrel has stopped moving.
					barel.AddComponent<drag5> ();
				});

			});

		});
	}

	public void step2()
	{
		// The rotation has a 1-second delay, the same length as this move, so the barrel tilts
		// only after it has reached the bowl.
		barel.transform.DOMove (new Vector3 (-7.11f, -3.8f, 0), 1, false);
		barel.transform.DORotate (new Vector3 (0, 0, 71.83f), 1, RotateMode.WorldAxisAdd).SetDelay (1.0f).OnComplete (delegate() {
			barel.transform.GetChild(0).GetComponent<ParticleSystem> ().Play ();
			bowl.transform.GetChild (0).DOScale (new Vector3 (1, 1, 1), 2).SetDelay(1.0f).OnComplete (delegate() {
				// The fill is reset once the bowl's inner child has grown back to full size, so
				// that later shovel taps shrink it again from 1.
				cementLeft=1;
				barel.transform.DORotate (new Vector3 (0, 0, 0), 1, RotateMode.Fast).SetEase (Ease.Linear).OnComplete (delegate() {
					GameManager.Instance.snd++;

					if(GameManager.Instance.snd>9)
					{
						GameManager.Instance.snd=1;
					}

					GameObject.Find ("greet"+GameManager.Instance.snd).GetComponent<AudioSource> ().Play ();
					GameObject.Find ("task"+GameManager.Instance.snd).GetComponent<AudioSource> ().Play ();
					GameObject.Find ("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem> ().Play ();
					barel.transform.DOMove (new Vector3 (-2, -7.11f, 0), 1, false).OnComplete (delegate() {
						step3 ();
					});
				});
			});
		});
	}

	/// <summary>
	/// Each call moves the counter on by one. Listed values pan the camera to one of four views
	/// before step4: lower-left (-4.7, -1.91), lower-right (4.7, -1.91), upper-left (-4.7, 1) and
	/// upper-right (4.7, 1). For example, going from 4 to 5 pans right. All other values go
	/// straight to step4 with no camera move.
	/// </summary>
	public void step3()
	{
		GameManager.Instance.counter++;
		if(GameManager.Instance.counter==1||GameManager.Instance.counter==11||GameManager.Instance.counter==23)
		{
			cam.transform.DOMove (new Vector3 (-4.7f, -1.91f, -10), 2, false).OnComplete (delegate() {
				step4 ();
			});
		}
		else if(GameManager.Instance.counter==5||GameManager.Instance.counter==9||GameManager.Instance.counter==17)
		{
			cam.transform.DOMove (new Vector3 (4.7f, -1.91f, -10), 2, false).OnComplete (delegate() {
				step4 ();
			});
		}
		else if(GameManager.Instance.counter==25||GameManager.Instance.counter==30||GameManager.Instance.counter==32 ||GameManager.Instance.counter==40)
		{
			cam.transform.DOMove (new Vector3 (-4.7f, 1, -10), 2, false).OnComplete (delegate() {
				step4 ();
			});
		}
		else if(GameManager.Instance.counter==27||GameManager.Instance.counter==34||GameManager.Instance.counter==36||GameManager.Instance.counter==38 )
		{
			cam.transform.DOMove (new Vector3 (4.7f, 1, -10), 2, false).OnComplete (delegate() {
				step4 ();
			});
		}	
		else
		{
			step4 ();
		}
	}

	/// <summary>
	/// Picks the bowl spot from the counter: lower-left, lower-right, upper-left or upper-right.
	/// The four branches differ only in that target. Counter values that match no branch, such as 4
	/// or 10, leave the sequence stopped here.
	/// </summary>
	void step4()
	{
		if (GameManager.Instance.counter <= 3 || (GameManager.Instance.counter >= 11 && GameManager.Instance.counter <= 15)||GameManager.Instance.counter==23) {
			bowl.transform.DOMove (new Vector3 (-6.69f, -4.86f, 0), 1, false);
			barel.transform.DOMove (new Vector3 (-6.25f, -12.43f, 0), 1, false).OnComplete (delegate() {
				// The bowl tween and the barrel tween both last 1 second and start in the same
				// frame, so when this callback runs the bowl is at its target. The shovel holder
				// is then placed at the bowl plus (0.92, 1.19).
				GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x + 0.92f, bowl.transform.position.y + 1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
					downArrow (GameObject.Find ("showel").transform.position.x, GameObject.Find ("showel").transform.position.y + 0.5f);
					GameObject.Find ("showel").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("showel").GetComponent<tk2dButton> ().enabled = true;
				});
			});
		} else if ((GameManager.Instance.counter > 4 && GameManager.Instance.counter < 10) || (GameManager.Instance.counter >= 16 && GameManager.Instance.counter <= 21)) {
			bowl.transform.DOMove (new Vector3 (1.29f, -4.86f, 0), 1, false);
			barel.transform.DOMove (new Vector3 (-6.25f, -12.43f, 0), 1, false).OnComplete (delegate() {
				GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x + 0.92f, bowl.transform.position.y + 1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
					downArrow (GameObject.Find ("showel").transform.position.x, GameObject.Find ("showel").transform.position.y + 0.5f);
					GameObject.Find ("showel").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("showel").GetComponent<tk2dButton> ().enabled = true;
				});
			});
		} else if (GameManager.Instance.counter == 25 ||GameManager.Instance.counter == 26 ||GameManager.Instance.counter == 30 ||GameManager.Instance.counter == 32 ||GameManager.Instance.counter == 40) {
			bowl.transform.DOMove (new Vector3 (-6.49f, -2.06f, 0), 1, false);
			barel.transform.DOMove (new Vector3 (-6.25f, -12.43f, 0), 1, false).OnComplete (delegate() {
				GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x + 0.92f, bowl.transform.position.y + 1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
					downArrow (GameObject.Find ("showel").transform.position.x, GameObject.Find ("showel").transform.position.y + 0.5f);
					GameObject.Find ("showel").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("showel").GetComponent<tk2dButton> ().enabled = true;
				});
			});
		}  else if (GameManager.Instance.counter == 27 || GameManager.Instance.counter == 28||  GameManager.Instance.counter==34|| GameManager.Instance.counter == 36 ||GameManager.Instance.counter == 38) {
			bowl.transform.DOMove (new Vector3 (1.29f, -2.06f, 0), 1, false);
			barel.transform.DOMove (new Vector3 (-6.25f, -12.43f, 0), 1, false).OnComplete (delegate() {
				GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x + 0.92f, bowl.transform.position.y + 1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
					downArrow (GameObject.Find ("showel").transform.position.x, GameObject.Find ("showel").transform.position.y + 0.5f);
					GameObject.Find ("showel").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("showel").GetComponent<tk2dButton> ().enabled = true;
				});
			});
		} 
	}

	/// <summary>
	/// Shovel tap. Disabling the collider and the button blocks a second tap while the "showel"
	/// animation plays. The cement shrinks 0.2 s in, and dragging is set up 0.8 s in.
	/// </summary>
	void btn2()
	{
		GameObject.Find ("showel").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("showel").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("showel").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("showel").GetComponent<Animator> ().Play ("showel");
		Invoke ("centerlayerbowl", 0.2f);
		Invoke ("step5", 0.8f);
	}

	void centerlayerbowl()
	{
		cementLeft = cementLeft - 0.2f;
		// The inner child scales to the new fill over 0.2 s. For example, a second tap goes from
		// 0.8 to 0.6.
		bowl.transform.GetChild (0).DOScale (new Vector3 (cementLeft, cementLeft, cementLeft), 0.2f);
	}

	void step5()
	{
		downArrow (GameObject.Find ("showel").transform.position.x, GameObject.Find ("showel").transform.position.y + 0.5f);
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("showelP").GetComponent<BoxCollider> ().enabled = true;
		// Only the layer whose name suffix equals the current counter gets its collider turned on.
		// The counter therefore chooses which wall layer is the live target for this shovel load.
		GameObject.Find ("layer"+GameManager.Instance.counter).GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("showelP").AddComponent<drag5> ();

	}

	/// <summary>
	/// Returns the shovel holder to its place beside the bowl. The counter then chooses the next
	/// step: up to 24 and even values from 28 to 40 go to step7, and 25 to 27 go to step8. Other
	/// values, such as 29, do nothing.
	/// </summary>
	public void step6()
	{
		print ("step6calls"+GameManager.Instance.counter);
		if(GameManager.Instance.counter<=24||GameManager.Instance.counter==28 ||GameManager.Instance.counter==30				
			||GameManager.Instance.counter==32 ||GameManager.Instance.counter==34 ||GameManager.Instance.counter==36 ||GameManager.Instance.counter==38 ||GameManager.Instance.counter==40)
		{
			GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x +0.92f, bowl.transform.position.y +1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
				step7();
			});
		}
		else if(GameManager.Instance.counter>=25 &&GameManager.Instance.counter<=27)
		{
			GameObject.Find ("showelP").transform.DOMove (new Vector3 (bowl.transform.position.x +0.92f, bowl.transform.position.y +1.19f, bowl.transform.position.z), 0.5f, false).OnComplete (delegate() {
				step8();
			});
		}
	}

	/// <summary>
	/// Moves the counter on by one and gets "wall"+counter ready to drag. Ready means moved to a
	/// staging spot, pulsing in scale with an endless loop, and given a drag5a component. The
	/// callbacks look the name up again when the tween finishes, so the counter must not change
	/// during that 0.2 s.
	/// </summary>
	public void step7()
	{
		GameManager.Instance.counter++;
		if (GameManager.Instance.counter <= 4||GameManager.Instance.counter==12||GameManager.Instance.counter==14|| GameManager.Instance.counter == 16) {
			GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOMove (new Vector3 (-8.11f, -2.84f, 0), 0.2f, false).OnComplete (delegate() {
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOScale (new Vector3 (1.071f, 1.071f, 0), 0.5f).SetLoops (-1);
				GameObject.Find ("wall" + GameManager.Instance.counter).AddComponent<drag5a> ();
			});
		} else if ((GameManager.Instance.counter > 5 && GameManager.Instance.counter <= 10)|| (GameManager.Instance.counter == 18||GameManager.Instance.counter == 20 ||GameManager.Instance.counter == 22||GameManager.Instance.counter == 24)) {
			GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOMove (new Vector3 (2.05f, -0.77f, 0), 0.2f, false).OnComplete (delegate() {
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOScale (new Vector3 (1.071f, 1.071f, 0), 0.5f).SetLoops (-1);
				GameObject.Find ("wall" + GameManager.Instance.counter).AddComponent<drag5a> ();
			});
		} else if (GameManager.Instance.counter == 29||(GameManager.Instance.counter>=42&&GameManager.Instance.counter<=46)){
			// For 29 and 42–46, the wall piece is parented to "rope" so that it rides along with
			// the rope's move. It is unparented when the move ends, so the piece keeps its new
			// position.
			GameObject.Find ("wall" + GameManager.Instance.counter).transform.parent  = GameObject.Find("rope").transform;
			GameObject.Find ("rope").transform.DOMove (new Vector3 (2.54f, 7.4f, 0), 0.2f, false).OnComplete (delegate() {
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.parent = null;
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOScale (new Vector3 (1.071f, 1.071f, 0), 0.5f).SetLoops (-1);
				GameObject.Find ("wall" + GameManager.Instance.counter).AddComponent<drag5a> ();
			});
		}

		// This chain is separate from the one above. The counter values it tests appear in none of
		// the earlier branches, so at most one branch runs per call. Values such as 5, 11 or 13
		// move no wall piece.
		if(GameManager.Instance.counter==31||GameManager.Instance.counter==33||GameManager.Instance.counter==41)
		{
			GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOMove (new Vector3 (-8.11f, 1.83f, 0), 0.2f, false).OnComplete (delegate() {
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOScale (new Vector3 (1.071f, 1.071f, 0), 0.5f).SetLoops (-1);
				GameObject.Find ("wall" + GameManager.Instance.counter).AddComponent<drag5a> ();
			});
		}	
		else if(GameManager.Instance.counter==35||GameManager.Instance.counter==37||GameManager.Instance.counter==39 )
		{
			GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOMove (new Vector3 (2.05f, -0.77f, 0), 0.2f, false).OnComplete (delegate() {
				GameObject.Find ("wall" + GameManager.Instance.counter).transform.DOScale (new Vector3 (1.071f, 1.071f, 0), 0.5f).SetLoops (-1);
				GameObject.Find ("wall" + GameManager.Instance.counter).AddComponent<drag5a> ();
			});
		}
	}

	/// <summary>
	/// Routes to the next round from the counter. Most listed values start another shovel round
	/// through step3. The values 8, 16, 24 and 37 go back to step1 for a refill. For 29 and 42–46
	/// the rope is raised first: 29 then refills, 42–45 bring the next wall piece, and 46 finishes.
	/// The value 41 pans the camera up, shows bg2 and starts the second barrel.
	/// </summary>
	public void step8()
	{
		if(GameManager.Instance.counter==2||GameManager.Instance.counter==4||GameManager.Instance.counter==6||
			GameManager.Instance.counter==10||GameManager.Instance.counter==12||GameManager.Instance.counter==14||GameManager.Instance.counter==18||
			GameManager.Instance.counter==20||GameManager.Instance.counter==22||GameManager.Instance.counter==25|| GameManager.Instance.counter == 26||
			GameManager.Instance.counter==27||GameManager.Instance.counter==31 ||GameManager.Instance.counter==33||
			GameManager.Instance.counter==35||GameManager.Instance.counter==39)
		{
			step3 ();
		}
		else if(GameManager.Instance.counter==8||GameManager.Instance.counter==16||GameManager.Instance.counter==24||
			GameManager.Instance.counter==29||(GameManager.Instance.counter>=42&&GameManager.Instance.counter<=46)||
			GameManager.Instance.counter==37)
		{
			if (GameManager.Instance.counter == 29 || (GameManager.Instance.counter >= 42 && GameManager.Instance.counter <= 46)) {
				GameObject.Find ("rope").transform.DOMove (new Vector3 (2.54f, 13.74f, 0), 0.2f, false).OnComplete (delegate() {
					if (GameManager.Instance.counter == 29) {
						step1 ();
					} else if (GameManager.Instance.counter >= 42 && GameManager.Instance.counter <= 45) {
						step7 ();
					} else if (GameManager.Instance.counter == 46) {
						step9 ();
					}
				});
			}
			else
			{
				step1 ();
			}
		}	

		else if(GameManager.Instance.counter==41)
		{
			cam.transform.DOMove (new Vector3 (0, 2.2f, -10), 2, false).OnComplete (delegate() {
				bg2.SetActive (true);
				step10();
			});
		}
	}

	void step9()
	{
		loadscene ();
	}

	/// <summary>
	/// Brings the second barrel into view and makes it draggable. The arrow is placed 0.5 units
	/// above its final position.
	/// </summary>
	void step10()
	{
		barel2.transform.DOMove (new Vector3 (3.37f, 0.62f, 0), 1, false).OnComplete (delegate() {
			downArrow (barel2.transform.position.x,barel2.transform.position.y+0.5f);
			barel2.AddComponent<drag5> ();
		});
	}

	public void step11()
	{
		// As in step2, the 1-second rotation delay matches the move time, so the tilt starts after
		// arrival. The pour runs until the inner layer has scaled to full size.
		barel2.transform.DOMove (new Vector3 (1.32f, 3.87f, 0), 1, false);
		barel2.transform.DORotate (new Vector3 (0, 0, 84), 1, RotateMode.WorldAxisAdd).SetDelay (1.0f).OnComplete (delegate() {
			barel2.transform.GetChild(0).GetComponent<ParticleSystem> ().Play ();
			innerlayer.transform.DOScale (new Vector3 (1, 1, 1), 3).SetDelay(1.0f).OnComplete (delegate() {
				barel2.transform.GetChild(0).GetComponent<ParticleSystem> ().Stop ();
				barel2.transform.DORotate (new Vector3 (0, 0, 0), 1, RotateMode.Fast).SetDelay(1.0f).SetEase (Ease.Linear).OnComplete (delegate() {
					barel2.transform.DOMove (new Vector3 (-2, -6.11f, 0), 1, false).OnComplete (delegate() {

						barel2.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
						// Hiding bg2 undoes the step8 change for counter 41. step7 then continues
						// the wall sequence from the current counter.
						bg2.SetActive (false);
						step7 ();
					});
				});
			});
		});
	}

	/// <summary>
	/// Shows an ad, makes the "next" button visible and pulses it with a looping iTween scale, then
	/// enables it. The button stays disabled until this point.
	/// </summary>
	public void loadscene()
	{
		TsAdsManager.ShowUnityAd ();
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (255, 255, 255, 255);
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}

	void nxt_btn()
	{
		// Disabling the button before the load keeps a second press from starting another load.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		Application.LoadLevel ("scene6");
	}

	void Update ()
	{
		// Screen orientation is set to landscape on every frame.
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
