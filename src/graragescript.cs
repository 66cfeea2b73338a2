/*
 * Runs the vehicle garage screen. It keeps a viewed index from 0 to 7, and Update redraws each
 * frame, from that index and from PlayerPrefs, the model, spec panel, stat bars, lock, price, buy
 * and upgrade buttons. The button handlers (next, previous, buy, the three upgrade methods,
 * select, play) only change carIndex or PlayerPrefs, and the screen picks up the change on the
 * next Update. Coins live in "totalcoins", ownership in "car2" to "car8", upgrades in keys like
 * "car3speed", and the chosen vehicle in "selectedcar" as index plus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class graragescript : MonoBehaviour {

	// Use this for initialization

    private bool showText = false;
	/// <summary>
	/// Puts the screen on the stored vehicle before the first frame. Update then sets the bars,
	/// buttons and model for the same index on every frame, so the slider values set here are
	/// replaced as soon as Update first runs.
	/// </summary>
	void Start () {
		bikenumber.text="1";
		// A new player starts with 97000 coins; a saved balance is kept.
		PlayerPrefs.SetInt("totalcoins",PlayerPrefs.GetInt("totalcoins",97000));
		// The select, buy and play methods write the index plus one (1 to 8), so one is taken off
		// here; with no vehicle stored yet the screen opens on the first.
		int cars=Mathf.Max(PlayerPrefs.GetInt("selectedcar")-1,0);
		// carIndex is seeded here so that Update keeps showing the same vehicle. For example, a
		// stored 4 gives cars 3, the fourth vehicle. A stored 0 or a missing key gives 0.
		carIndex=cars;
		// No ownership key is read for index 0 anywhere in this class, so it is treated as owned:
		// lock, buy and the inactive play button are hidden.
		if(cars==0){
			car1.SetActive(true);
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			locke.SetActive(false);
			playbtninactive.SetActive(false);
			buybtn.SetActive(false);
			// These bar values differ from the ones Update sets for index 0 (0.7, 0.6, 0.6 without
			// upgrades). The Update values are what stays on screen.
			speed.value=0.5f;
			handling.value=0.4f;
			braking.value=0.4f;
			bikenumber.text="1";

		}
		if(cars==1){
			car1.SetActive(false);	
			car2.SetActive(true);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			// Ownership keys are named by index plus one, so index 1 reads "car2". GetInt returns
			// 0 for a key never written, so a vehicle that was never bought counts as locked.
			if(PlayerPrefs.GetInt ("car2")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				// Price labels are offset by one from the vehicles: price1 belongs to index 1, the
				// first vehicle that can be bought, and so on up to price7 for index 7.
				price1.SetActive(true);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);

			}
			speed.value=0.6f;
			handling.value=0.5f;
			braking.value=0.5f;
		}
		if(cars==2){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(true);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			if(PlayerPrefs.GetInt ("car3")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(true);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
			}
			speed.value=0.6f;
			handling.value=0.5f;
			braking.value=0.7f;
		}
		if(cars==3){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(true);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			if(PlayerPrefs.GetInt ("car4")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(true);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
			}
			speed.value=0.7f;
			handling.value=0.5f;
			braking.value=0.7f;
		}
		if(cars==4){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(true);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			if(PlayerPrefs.GetInt ("car5")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(true);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
			}
			speed.value=0.8f;
			handling.value=0.6f;
			braking.value=0.5f;
		}
		if(cars==5){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(true);
			car7.SetActive(false);
			car8.SetActive(false);
			if(PlayerPrefs.GetInt ("car6")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(true);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
			}
			speed.value=0.8f;
			handling.value=0.7f;
			braking.value=0.6f;
		}
		if(cars==6){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(true);
			car8.SetActive(false);
			if(PlayerPrefs.GetInt ("car7")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(true);
				price7.SetActive(false);
				price8.SetActive(false);
			}
			speed.value=0.8f;
			handling.value=0.7f;
			braking.value=0.9f;
		}
		if(cars==7){
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(true);
			if(PlayerPrefs.GetInt ("car8")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
					buybtn.SetActive(true);
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(true);
				price8.SetActive(false);
			}
			speed.value=0.9f;
			handling.value=0.7f;
			braking.value=0.9f;
		}
	}
	/// <summary>
	/// locke is active only while the viewed vehicle's ownership key is not 1. Index 0 always keeps
	/// it hidden.
	/// </summary>
	public GameObject locke;
	/// <summary>
	/// One model object per index, with car1 for index 0. Each Update block activates exactly one
	/// of the eight and deactivates the other seven.
	/// </summary>
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	/// <summary>
	/// Spec panels follow the same index pattern as the models, with spec1 for index 0, and again
	/// one of them is active at a time.
	/// </summary>
	public GameObject spec1;
	public GameObject spec2;
	public GameObject spec3;
	public GameObject spec4;
	public GameObject spec5;
	public GameObject spec6;
	public GameObject spec7;
	public GameObject spec8;
	/// <summary>
	/// price1 to price7 map to indices 1 to 7. Each locked branch in Update turns on one of them,
	/// after the reset at the top of Update has hidden them all.
	/// </summary>
	public GameObject price1;
	public GameObject price2;
	public GameObject price3;
	public GameObject price4;
	public GameObject price5;
	public GameObject price6;
	public GameObject price7;
	public GameObject price8;
	/// <summary>
	/// Stat bars. Their values are fixed per vehicle in the code, and a bought upgrade raises the
	/// matching bar. For example, index 0 speed goes from 0.7 to 0.8 once "car1speed" is 1.
	/// </summary>
	public Slider speed;
	public Slider handling;
	public Slider braking;
	/// <summary>
	/// Each upgrade button has a gray twin. The gray one is active when that stat is already
	/// bought, when the vehicle is locked, or when the balance is under 500.
	/// </summary>
	public GameObject speed_btn;
	public GameObject handling_btn;
	public GameObject brake_btn;
	public GameObject speed_btn_gray;
	public GameObject handling_btn_gray;
	public GameObject brake_btn_gray;
	/// <summary>
	/// For a locked vehicle, exactly one of buybtn and buybtngray is active, depending on whether
	/// the balance reaches that vehicle's price. For an owned vehicle both are hidden.
	/// </summary>
	public GameObject buybtn;
	public GameObject buybtngray;
	/// <summary>
	/// Active exactly while the viewed vehicle is locked, and set together with locke in every
	/// branch.
	/// </summary>
	public GameObject playbtninactive;
	/// <summary>
	/// Only showInterstitial is called on it, from next, previous and play.
	/// </summary>
	public AdmobVNTIS_Interstitial intersitial;
	/// <summary>
	/// The viewed vehicle. The clamps in next and previous and the lower bound in Start keep it
	/// from 0 to 7. It reaches PlayerPrefs only through select, buy or play, written as index plus
	/// one.
	/// </summary>
	private int carIndex=0;
	/// <summary>
	/// Rewritten from "totalcoins" on every frame, so a purchase shows on the next frame without
	/// any extra call.
	/// </summary>
	public Text totalcoins;
	/// <summary>
	/// Shows the one-based vehicle number, which is index plus one.
	/// </summary>
	public Text bikenumber;
	/// <summary>
	/// Rebuilds the screen from carIndex and PlayerPrefs on every frame, so a handler only has to
	/// change one of those. For example, after buy on index 1 succeeds, "car2" is 1, and on the
	/// following frame the lock, price label and buy buttons disappear and the upgrade buttons
	/// appear.
	/// </summary>
	void Update () {
		totalcoins.text = PlayerPrefs.GetInt("totalcoins").ToString();
		// Only a locked vehicle's branch below shows its price again.
		price1.SetActive(false);
		price2.SetActive(false);
		price3.SetActive(false);
		price4.SetActive(false);
		price5.SetActive(false);
		price6.SetActive(false);
		price7.SetActive(false);
		price8.SetActive(false);
		// Index 0 has no lock branch. It goes straight to the three upgrade checks and hides both
		// buy buttons.
		if(carIndex==0){
			buybtngray.SetActive(false);
			buybtn.SetActive(false);
			car1.SetActive(true);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			locke.SetActive(false);
			playbtninactive.SetActive(false);
			spec1.SetActive(true);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(false);
			bikenumber.text="1";
			// Each upgrade key is a flag set to 1 by the matching plus method. When it is set, the
			// bar is raised and only the gray button shows. When it is not set, the buy-upgrade
			// button shows, with the gray twin active as well if the balance is below 500.
			if(PlayerPrefs.GetInt ("car1speed")==1){
				speed.value=0.8f;
				speed_btn.SetActive(false);
				speed_btn_gray.SetActive(true);
			}
			else{
				speed_btn.SetActive(true);
				// The gray button's state is the balance test itself: 500 coins gives false and
				// 499 gives true.
				speed_btn_gray.SetActive(PlayerPrefs.GetInt("totalcoins")<500);
				speed.value=0.7f;
			}
			if(PlayerPrefs.GetInt ("car1handle")==1){
				handling.value=0.7f;
				handling_btn.SetActive(false);
				handling_btn_gray.SetActive(true);
			}
			else{
				handling_btn.SetActive(true);
				handling_btn_gray.SetActive(PlayerPrefs.GetInt("totalcoins")<500);
				handling.value=0.6f;
			}
			if(PlayerPrefs.GetInt ("car1brake")==1){
				braking.value=0.7f;
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
			}
			else{
				brake_btn.SetActive(true);
				brake_btn_gray.SetActive(PlayerPrefs.GetInt("totalcoins")<500);
				braking.value=0.6f;
			}
		}
		// Indices 1 to 7 share one shape. An owned branch runs the three upgrade checks. A locked
		// branch shows the price and the buy state and leaves all three upgrade buttons gray.
		if(carIndex==1){
			bikenumber.text="2";
			car1.SetActive(false);	
			car2.SetActive(true);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(true);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(false);
			if(PlayerPrefs.GetInt ("car2")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car2speed")==1){
					speed.value=0.85f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{
					// Same rule as at index 0, written as an if/else: gray over the upgrade button
					// only when fewer than 500 coins remain.
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
					speed_btn_gray.SetActive(false);

					}
					speed_btn.SetActive(true);
					speed.value=0.75f;
				}
				if(PlayerPrefs.GetInt ("car2handle")==1){
					handling.value=0.75f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{
						handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.65f;
				}
				if(PlayerPrefs.GetInt ("car2brake")==1){
					braking.value=0.7f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{
						brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.6f;
				}
				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				// This threshold equals the price that buy charges for index 1, so the active buy
				// button shows exactly when buy would succeed. With the starting 97000 coins, the
				// button is active here and at index 2 but gray from index 3 (100000) upward.
				if(PlayerPrefs.GetInt("totalcoins")>=20000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);
				}
				// Upgrades are not offered before purchase. All three plus buttons are hidden and
				// their gray twins are shown, whatever the balance.
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn.SetActive(false);
				price1.SetActive(true);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				// A locked vehicle shows its base bars, which are the same values its owned branch
				// shows before any upgrade.
				speed.value=0.75f;
				handling.value=0.65f;
				braking.value=0.6f;
			}
		}
		if(carIndex==2){
			// Under 500 coins, the gray upgrade buttons are switched on first. The owned or locked
			// branch below then sets each gray button again from the flags and the balance.
			if(PlayerPrefs.GetInt("totalcoins")<500){
			speed_btn_gray.SetActive(true);
			handling_btn_gray.SetActive(true);
			brake_btn_gray.SetActive(true);
			}
			bikenumber.text="3";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(true);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(true);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(false);
			// Index 2 reads "car3". The owned branch hides lock, inactive play and both buy
			// buttons before it handles the three upgrades.
			if(PlayerPrefs.GetInt ("car3")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car3speed")==1){
					speed.value=0.8f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{
					speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.7f;
				}
				if(PlayerPrefs.GetInt ("car3handle")==1){
					handling.value=0.9f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.8f;
				}
				if(PlayerPrefs.GetInt ("car3brake")==1){
					braking.value=0.7f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.6f;
				}

				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				// 50000 is the index 2 price charged in buy.
				if(PlayerPrefs.GetInt("totalcoins")>=50000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);

				}
				price1.SetActive(false);
				price2.SetActive(true);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				speed.value=0.7f;
				handling.value=0.8f;
				braking.value=0.6f;
			}
		}
		if(carIndex==3){
			if(PlayerPrefs.GetInt("totalcoins")<500){
			 	speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn_gray.SetActive(true);
			}
			bikenumber.text="4";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(true);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(true);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(false);
			if(PlayerPrefs.GetInt ("car4")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car4speed")==1){
					speed.value=0.7f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.6f;
				}
				if(PlayerPrefs.GetInt ("car4handle")==1){
					handling.value=0.8f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.7f;
				}
				if(PlayerPrefs.GetInt ("car4brake")==1){
					braking.value=0.8f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.7f;
				}


				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				// Each later block repeats this test with its own price, and every price matches
				// buy: 100000 here, then 300000, 500000, 700000 and 850000.
				if(PlayerPrefs.GetInt("totalcoins")>=100000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
				buybtngray.SetActive(true);

				}
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(true);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				speed.value=0.6f;
				handling.value=0.7f;
				braking.value=0.7f;
			}
		}
		if(carIndex==4){
			if(PlayerPrefs.GetInt("totalcoins")<500){
			 	speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn_gray.SetActive(true);
			}
			bikenumber.text="5";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(true);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(true);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(false);
			if(PlayerPrefs.GetInt ("car5")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car5speed")==1){
					speed.value=0.98f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.9f;
				}
				if(PlayerPrefs.GetInt ("car5handle")==1){
					handling.value=0.99f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.9f;
				}
				if(PlayerPrefs.GetInt ("car5brake")==1){
					braking.value=0.9f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.8f;
				}

				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				if(PlayerPrefs.GetInt("totalcoins")>=300000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);
				}
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(true);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				braking.value=0.8f;
				handling.value=0.9f;
				speed.value=0.9f;
			}
		}
		if(carIndex==5){
			if(PlayerPrefs.GetInt("totalcoins")<500){
			 	speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn_gray.SetActive(true);
			}
			bikenumber.text="6";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(true);
			car7.SetActive(false);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(true);
			spec7.SetActive(false);
			spec8.SetActive(false);
			// Same checks as the other owned branches, but here the lock and buy items are hidden
			// after the three upgrade checks rather than before. They touch different objects, so
			// the frame ends the same.
			if(PlayerPrefs.GetInt ("car6")==1){
				if(PlayerPrefs.GetInt ("car6speed")==1){
					speed.value=0.98f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.9f;
				}
				if(PlayerPrefs.GetInt ("car6handle")==1){
					handling.value=0.8f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.7f;
				}
				if(PlayerPrefs.GetInt ("car6brake")==1){
					braking.value=0.97f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.9f;
				}
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);

				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				if(PlayerPrefs.GetInt("totalcoins")>=500000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);
				}
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(true);
				price6.SetActive(false);
				price7.SetActive(false);
				price8.SetActive(false);
				handling.value=0.7f;
				braking.value=0.9f;
				speed.value=0.9f;
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
			}
		}
		if(carIndex==6){
			if(PlayerPrefs.GetInt("totalcoins")<500){
			 	speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn_gray.SetActive(true);
			}
			bikenumber.text="7";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(true);
			car8.SetActive(false);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(true);
			spec8.SetActive(false);
			if(PlayerPrefs.GetInt ("car7")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car7speed")==1){
					speed.value=0.9f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.8f;
				}
				if(PlayerPrefs.GetInt ("car7handle")==1){
					handling.value=0.9f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.8f;
				}
				if(PlayerPrefs.GetInt ("car7brake")==1){
					braking.value=0.8f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.7f;
				}

				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);

				if(PlayerPrefs.GetInt("totalcoins")>=700000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);

				}
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(true);
				price7.SetActive(false);
				price8.SetActive(false);
				handling.value=0.8f;
				braking.value=0.7f;
				speed.value=0.8f;
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
			}
		}
		if(carIndex==7){
			if(PlayerPrefs.GetInt("totalcoins")<500){
			 	speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);
				brake_btn_gray.SetActive(true);
			}
			bikenumber.text="8";
			car1.SetActive(false);	
			car2.SetActive(false);
			car3.SetActive(false);
			car4.SetActive(false);
			car5.SetActive(false);
			car6.SetActive(false);
			car7.SetActive(false);
			car8.SetActive(true);
			spec1.SetActive(false);	
			spec2.SetActive(false);
			spec3.SetActive(false);
			spec4.SetActive(false);
			spec5.SetActive(false);
			spec6.SetActive(false);
			spec7.SetActive(false);
			spec8.SetActive(true);
			if(PlayerPrefs.GetInt ("car8")==1){
				locke.SetActive(false);
				playbtninactive.SetActive(false);
				buybtn.SetActive(false);
				buybtngray.SetActive(false);
				if(PlayerPrefs.GetInt ("car8speed")==1){
					speed.value=0.99f;
					speed_btn.SetActive(false);
					speed_btn_gray.SetActive(true);
				}
				else{speed_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						speed_btn_gray.SetActive(true);
					}
					else{
						speed_btn_gray.SetActive(false);
						
					}
					speed.value=0.9f;
				}
				if(PlayerPrefs.GetInt ("car8handle")==1){
					handling.value=0.99f;
					handling_btn.SetActive(false);
					handling_btn_gray.SetActive(true);
				}
				else{handling_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						handling_btn_gray.SetActive(true);
					}
					else{
						handling_btn_gray.SetActive(false);
						
					}
					handling.value=0.9f;
				}
				if(PlayerPrefs.GetInt ("car8brake")==1){
					braking.value=0.99f;
					brake_btn.SetActive(false);
					brake_btn_gray.SetActive(true);
				}
				else{brake_btn.SetActive(true);
					if(PlayerPrefs.GetInt("totalcoins")<500){
						brake_btn_gray.SetActive(true);
					}
					else{
						brake_btn_gray.SetActive(false);
						
					}
					braking.value=0.9f;
				}

				
			}
			else{
				locke.SetActive(true);
				playbtninactive.SetActive(true);
				if(PlayerPrefs.GetInt("totalcoins")>=850000){
					buybtn.SetActive(true);
					buybtngray.SetActive(false);
				}
				else{
					buybtn.SetActive(false);
					buybtngray.SetActive(true);
				}
				price1.SetActive(false);
				price2.SetActive(false);
				price3.SetActive(false);
				price4.SetActive(false);
				price5.SetActive(false);
				price6.SetActive(false);
				price7.SetActive(true);
				price8.SetActive(false);
				braking.value=0.9f;
				speed.value=0.9f;
				handling.value=0.9f;
				speed_btn.SetActive(false);
				handling_btn.SetActive(false);
				brake_btn.SetActive(false);
				brake_btn_gray.SetActive(true);
				speed_btn_gray.SetActive(true);
				handling_btn_gray.SetActive(true);


			}
		}
	}
	/// <summary>
	/// Moves one vehicle forward and stays at 7 at the end. An interstitial is requested whenever
	/// the index lands on 3, here only when coming from 2. Pressing next at 7 keeps 7 and requests
	/// nothing.
	/// </summary>
	public void next(){
		carIndex ++;
		if(carIndex>7){
			carIndex=7;
		}
		if(carIndex==3){
			intersitial.showInterstitial();
		}
	}
	/// <summary>
	/// Mirror of next, stopping at 0. Moving from 4 to 3 also requests the interstitial.
	/// </summary>
	public void previous(){
		carIndex --;
		if(carIndex<0){
			carIndex=0;
		}
		if(carIndex==3){
			intersitial.showInterstitial();
		}
	}
	/// <summary>
	/// Stores the viewed vehicle as the selected one, written as index plus one, and opens the track
	/// choice. Index 0 is always stored. Any other index is stored only when its ownership key is 1;
	/// otherwise the stored choice stays as it was and the garage stays open.
	/// </summary>
	public void select(){
		if(carIndex==0){
			PlayerPrefs.SetInt ("selectedcar",1);
		}
		else if(carIndex==1){
			// A locked vehicle leaves "selectedcar" untouched, so the check below passes only if
			// the stored value already equals this index plus one.
			if(PlayerPrefs.GetInt("car2")==1){
				PlayerPrefs.SetInt ("selectedcar",2);
			}
		}
		else if(carIndex==2){
			if(PlayerPrefs.GetInt("car3")==1){
				PlayerPrefs.SetInt ("selectedcar",3);
			}
		}
		else if(carIndex==3){
			if(PlayerPrefs.GetInt("car4")==1){
				PlayerPrefs.SetInt ("selectedcar",4);
			}
		}
		else if(carIndex==4){
			if(PlayerPrefs.GetInt("car5")==1){
				PlayerPrefs.SetInt ("selectedcar",5);
			}
		}
		else if(carIndex==5){
			if(PlayerPrefs.GetInt("car6")==1){
				PlayerPrefs.SetInt ("selectedcar",6);
			}
		}
		else if(carIndex==6){
			if(PlayerPrefs.GetInt("car7")==1){
				PlayerPrefs.SetInt ("selectedcar",7);
			}
		}
		else if(carIndex==7){
			if(PlayerPrefs.GetInt("car8")==1){
				PlayerPrefs.SetInt ("selectedcar",8);
			}
		}
		// A vehicle chosen goes on to the track choice.
		if(PlayerPrefs.GetInt("selectedcar")==carIndex+1){
			Application.LoadLevel("Location");
		}
	}
	public void speedplus(){
		// Exactly one of the index blocks below matches, because carIndex is a single value from 0 to
		// 7. The balance read here is therefore deducted at most once per call.
		if(PlayerPrefs.GetInt("totalcoins")>=500){
			if(carIndex==0){
				// Reads the balance again, subtracts 500 and writes it back, then sets the flag.
				// For example, 97000 becomes 96500 and "car1speed" becomes 1, which Update shows
				// on the next frame as a raised bar and a gray button.
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car1speed",1);
			}
			if(carIndex==1){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car2speed",1);
			}
			if(carIndex==2){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car3speed",1);
			}
			if(carIndex==3){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car4speed",1);
			}
			if(carIndex==4){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car5speed",1);
			}
			if(carIndex==5){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car6speed",1);
			}
			if(carIndex==6){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car7speed",1);
			}
			if(carIndex==7){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car8speed",1);
			}
		}
	}
	/// <summary>
	/// Same flow as speedplus with the "handle" keys: one charge of 500 for the viewed index,
	/// behind the same balance check, and a flag that Update reads.
	/// </summary>
	public void handlingplus(){
		if(PlayerPrefs.GetInt("totalcoins")>=500){
			if(carIndex==0){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car1handle",1);
			}
			if(carIndex==1){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car2handle",1);
			}
			if(carIndex==2){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car3handle",1);
			}
			if(carIndex==3){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car4handle",1);
			}
			if(carIndex==4){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car5handle",1);
			}
			if(carIndex==5){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car6handle",1);
			}
			if(carIndex==6){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car7handle",1);
			}
			if(carIndex==7){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car8handle",1);
			}
		}
	}
	/// <summary>
	/// Same flow again with the "brake" keys. All three plus methods charge the 500 that Update
	/// uses as its threshold to gray the upgrade buttons.
	/// </summary>
	public void brakingplus(){
		if(PlayerPrefs.GetInt("totalcoins")>=500){
			if(carIndex==0){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car1brake",1);
			}
			if(carIndex==1){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car2brake",1);
			}
			if(carIndex==2){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car3brake",1);
			}
			if(carIndex==3){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car4brake",1);
			}
			if(carIndex==4){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car5brake",1);
			}
			if(carIndex==5){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car6brake",1);
			}
			if(carIndex==6){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car7brake",1);
			}
			if(carIndex==7){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car8brake",1);
			}
		}
	}
	/// <summary>
	/// Leaves the garage for the main menu without writing any key.
	/// </summary>
	public void back(){
		Application.LoadLevel("Mainmenu");
	}
    /// <summary>
    /// Turns on the OnGUI label. No method in this class turns it off.
    /// </summary>
    public void alert()
    {
        showText = true;   
    }
	/// <summary>
	/// Charges the viewed vehicle's price, marks it owned and stores it as the choice, all without
	/// changing scene. Index 0 has no branch. If the balance is short, nothing is written. For
	/// example, index 2 with 97000 coins leaves 47000 and sets "car3" to 1 and "selectedcar" to 3,
	/// and the next frame shows the vehicle unlocked.
	/// </summary>
	public void buy(){
		if(carIndex==1){
			// The guard requires at least the price before subtracting it, so through this path
			// the balance stops at zero at the lowest, for example 20000 minus 20000.
			if(PlayerPrefs.GetInt("totalcoins")>=20000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-20000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car2",1);
				PlayerPrefs.SetInt ("selectedcar",2);
			}
		}
		if(carIndex==2){
			if(PlayerPrefs.GetInt("totalcoins")>=50000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-50000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car3",1);
				PlayerPrefs.SetInt ("selectedcar",3);
			}
		}
		if(carIndex==3){
			if(PlayerPrefs.GetInt("totalcoins")>=100000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-100000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car4",1);
				PlayerPrefs.SetInt ("selectedcar",4);
			}
		}
		if(carIndex==4){
			if(PlayerPrefs.GetInt("totalcoins")>=300000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-300000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car5",1);
				PlayerPrefs.SetInt ("selectedcar",5);
			}
		}
		if(carIndex==5){
			if(PlayerPrefs.GetInt("totalcoins")>=500000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-500000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car6",1);
				PlayerPrefs.SetInt ("selectedcar",6);
			}
		}
		if(carIndex==6){
			if(PlayerPrefs.GetInt("totalcoins")>=700000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-700000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car7",1);
				PlayerPrefs.SetInt ("selectedcar",7);
			}
		}
		if(carIndex==7){
			if(PlayerPrefs.GetInt("totalcoins")>=850000){
				int coins=PlayerPrefs.GetInt ("totalcoins");
				coins=coins-850000;
				PlayerPrefs.SetInt ("totalcoins",coins);
				PlayerPrefs.SetInt ("car8",1);
				PlayerPrefs.SetInt ("selectedcar",8);
			}
		}
	}
	/// <summary>
	/// Writes the viewed index plus one to "selectedcar" for any index from 0 to 7, asks for the
	/// race scene, and then requests an interstitial.
	/// </summary>
	public void play(){
		
		if (carIndex == 0) {
			
			PlayerPrefs.SetInt ("selectedcar", 1);
		}
		else if (carIndex == 1) {
			PlayerPrefs.SetInt ("selectedcar", 2);
		} else if (carIndex == 2) {
			PlayerPrefs.SetInt ("selectedcar", 3);
		} else if (carIndex == 3) {
			PlayerPrefs.SetInt ("selectedcar", 4);
		} else if (carIndex == 4) {
			PlayerPrefs.SetInt ("selectedcar", 5);
		} else if (carIndex == 5) {
			PlayerPrefs.SetInt ("selectedcar", 6);
		} else if (carIndex == 6) {
			PlayerPrefs.SetInt ("selectedcar", 7);
		} else if (carIndex == 7) {
			PlayerPrefs.SetInt ("selectedcar", 8);
		}
		Application.LoadLevel("Simple");
		intersitial.showInterstitial ();
	}
   /// <summary>
   /// Immediate-mode GUI, which Unity may call several times per frame. While showText is set, it
   /// draws the fixed label in a 100 by 100 rectangle at the top-left.
   /// </summary>
   void OnGUI()
    {
       
        if (showText)
        {
            GUI.Label(new Rect(0, 0, 100, 100), "Some Random Text");
        }
    }
    /// <summary>
    /// Loads the free-roam scene. It writes no key, so that scene sees whatever "selectedcar" holds
    /// from an earlier select, buy or play, or from Start's reading if none happened.
    /// </summary>
    public void freeroam()
    {
        Application.LoadLevel("SimpleFree");
    }
}
