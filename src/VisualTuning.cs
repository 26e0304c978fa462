/*
 * Runs a car customisation screen. UI buttons call the public methods, which recolour or retexture
 * materials, set interior colours and surface finish, buy unlocks with the Money or Credit held by
 * the Save component, and pass the current choice to VisualSave. Colour is set by BCShow or WCShow
 * and decides whether paint and finish go to BM (and SM) or to WM. FixedUpdate copies the player
 * level into the OpenSkin, OpenInterior and OpenColorType counts, and each selection method
 * compares its own index against these counts before acting. When an item is selected, the sibling
 * buttons get their plain sprites back, so only the chosen button looks highlighted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CnControls;

/// <summary>
/// Every method reaches its collaborators through GetComponent on this same GameObject. Save holds
/// Level, Money, Credit and the per-item flags, which are 0 until an item is bought and 1 after.
/// VisualSave receives the current selection, and UI opens the purchase screen. None of these
/// lookups is cached, so each access does a fresh search. If a component is missing from this
/// object, GetComponent returns null and the member access that follows throws.
/// </summary>
public class VisualTuning : MonoBehaviour {

	/// <summary>
	/// Its Text component is overwritten on every FixedUpdate with the current level, so any text
	/// placed here from elsewhere is replaced on the next physics step.
	/// </summary>
	public GameObject LevelText;
	/// <summary>
	/// This object must have an Animation component with clips named Camera_3, Camera_4, Camera_7
	/// and Camera_8. Its world height also decides which clip HideEv plays.
	/// </summary>
	public GameObject Camera;
	private float Save_SP;

	/// <summary>
	/// These are the twelve paint swatch buttons. Each C method gives its own swatch the _2 sprite
	/// and the other eleven the _1 sprite, so after any C call exactly one swatch looks selected.
	/// </summary>
	[HideInInspector] public GameObject Color_1;
    [HideInInspector] public GameObject Color_2;
    [HideInInspector] public GameObject Color_3;
    [HideInInspector] public GameObject Color_4;
    [HideInInspector] public GameObject Color_5;
    [HideInInspector] public GameObject Color_6;
    [HideInInspector] public GameObject Color_7;
    [HideInInspector] public GameObject Color_8;
    [HideInInspector] public GameObject Color_9;
    [HideInInspector] public GameObject Color_10;
    [HideInInspector] public GameObject Color_11;
    [HideInInspector] public GameObject Color_12;
	/// <summary>
	/// This panel holds the swatches and the finish buttons. BCShow and WCShow enable it and HideEv
	/// disables it.
	/// </summary>
	public GameObject ColourBoard;
	/// <summary>
	/// BCShow and WCShow write the board title into its Text component, switching it between body
	/// and wheel wording.
	/// </summary>
	public GameObject MainBoardTextObj;

    public GameObject InteriorBoard;

	/// <summary>
	/// These are the sprite pairs for the swatches. C_n_1 is the look of swatch n when it is not
	/// chosen, and C_n_2 is the look that Cn gives it when it is chosen.
	/// </summary>
	[HideInInspector] public Sprite C_1_1;
	[HideInInspector] public Sprite C_1_2;
	[HideInInspector] public Sprite C_2_1;
	[HideInInspector] public Sprite C_2_2;
	[HideInInspector] public Sprite C_3_1;
	[HideInInspector] public Sprite C_3_2;
	[HideInInspector] public Sprite C_4_1;
	[HideInInspector] public Sprite C_4_2;
	[HideInInspector] public Sprite C_5_1;
	[HideInInspector] public Sprite C_5_2;
	[HideInInspector] public Sprite C_6_1;
	[HideInInspector] public Sprite C_6_2;
	[HideInInspector] public Sprite C_7_1;
	[HideInInspector] public Sprite C_7_2;
	[HideInInspector] public Sprite C_8_1;
	[HideInInspector] public Sprite C_8_2;
	[HideInInspector] public Sprite C_9_1;
	[HideInInspector] public Sprite C_9_2;
	[HideInInspector] public Sprite C_10_1;
	[HideInInspector] public Sprite C_10_2;
	[HideInInspector] public Sprite C_11_1;
	[HideInInspector] public Sprite C_11_2;
	[HideInInspector] public Sprite C_12_1;
	[HideInInspector] public Sprite C_12_2;
	/// <summary>
	/// When Colour is 1, BM receives the paint colour and base texture, and BM and SM both receive
	/// the metallic and glossiness values from T1 to T4. This class never gives SM a colour or
	/// texture.
	/// </summary>
	public Material BM;
	public Material SM;

    /// <summary>
    /// These are the interior option buttons. Each one has child 0 as a lock overlay, which
    /// FixedUpdate shows or hides from the Save flags once the option falls within OpenInterior.
    /// </summary>
    [HideInInspector] public GameObject Interior_1;
    [HideInInspector] public GameObject Interior_2;
    [HideInInspector] public GameObject Interior_3;
    [HideInInspector] public GameObject Interior_4;
    [HideInInspector] public GameObject Interior_5;

    /// <summary>
    /// I_n_1 shows interior n as not chosen and I_n_2 shows it as chosen, in the same way as the
    /// swatch sprite pairs.
    /// </summary>
    [HideInInspector] public Sprite I_1_1;
    [HideInInspector] public Sprite I_1_2;
    [HideInInspector] public Sprite I_2_1;
    [HideInInspector] public Sprite I_2_2;
    [HideInInspector] public Sprite I_3_1;
    [HideInInspector] public Sprite I_3_2;
    [HideInInspector] public Sprite I_4_1;
    [HideInInspector] public Sprite I_4_2;
    [HideInInspector] public Sprite I_5_1;
    [HideInInspector] public Sprite I_5_2;

    /// <summary>
    /// I1 to I5 give these materials fixed colours whatever the value of Colour. Interior choices
    /// are therefore independent of whether body or wheel paint is being edited.
    /// </summary>
    public Material Cloth;
    public Material Leather;

    /// <summary>
    /// This field gates every VisualSave.Save call in this class. When it is false, selections
    /// still change materials, sprites and money, but VisualSave.Save is not called. The isWheel
    /// writes in the C methods sit outside this check. Inside this class a bare Save means this
    /// field, while GetComponent&lt;Save&gt;() names the component type.
    /// </summary>
    [HideInInspector] public bool Save = true;

    /// <summary>
    /// Whenever Colour is 2, WM gets the paint colour from the C methods and the finish values from
    /// T1 to T4. BM is left untouched in that mode.
    /// </summary>
    public Material WM;

	/// <summary>
	/// This value selects the target of paint and finish. A value of 1 sends them to BM (and to SM
	/// for finish), and 2 sends them to WM. BCShow sets 1 and WCShow sets 2. With any other value,
	/// such as 0, the C and T methods still update sprites and VisualSave flags, and T2 to T4 still
	/// charge money, but no material changes and CarSkin does nothing.
	/// </summary>
	public float Colour;
	/// <summary>
	/// CarSkin reads and flips this toggle. BCShow sets it to true, so the first CarSkin press
	/// opens the skin panel. Restart sets it to false, so its own CarSkin call ends on the paint
	/// panel.
	/// </summary>
	bool Skin;
	/// <summary>
	/// These are the three customise panels. CarSkin and Special each leave exactly one of the
	/// three enabled, while Restart and HideEv change only some of them.
	/// </summary>
	public GameObject ALLSKIN;
	public GameObject ALLCOLOR;
    public GameObject ALLSPECIAL;
    /// <summary>
    /// CarSkin rewrites the Text on its first child. WCShow hides the whole button, since CarSkin
    /// does nothing unless Colour is 1.
    /// </summary>
    public GameObject SkinButton;
    public GameObject SpecialButton;
	/// <summary>
	/// Each C method reapplies Skin0 as the BM base texture when Colour is 1, which replaces any
	/// skin texture. S1 to S7 apply Skin1 to Skin7.
	/// </summary>
	[HideInInspector] public Texture Skin0;
    [HideInInspector] public Texture Skin1;
    [HideInInspector] public Texture Skin2;
    [HideInInspector] public Texture Skin3;
    [HideInInspector] public Texture Skin4;
    [HideInInspector] public Texture Skin5;
    [HideInInspector] public Texture Skin6;
    [HideInInspector] public Texture Skin7;
	/// <summary>
	/// S_S1 to S_S4 apply these four textures to BM, and only when Colour is 1.
	/// </summary>
	public Texture S_Skin1;
	public Texture S_Skin2;
	public Texture S_Skin3;
	public Texture S_Skin4;
	/// <summary>
	/// These are the special skin buttons. Child 0 is hidden once the matching Special_Skin flag is
	/// 1, either at purchase or by CheckAll, and nothing in this class shows it again.
	/// </summary>
	public GameObject Sskin_1;
	public GameObject Sskin_2;
	public GameObject Sskin_3;
	public GameObject Sskin_4;
	/// <summary>
	/// These are the regular skin buttons, gated by OpenSkin. skin_n responds only when OpenSkin is
	/// above n minus 1, so at Level 3 skin_1 to skin_3 respond.
	/// </summary>
	[HideInInspector] public GameObject skin_1;
    [HideInInspector] public GameObject skin_2;
    [HideInInspector] public GameObject skin_3;
    [HideInInspector] public GameObject skin_4;
    [HideInInspector] public GameObject skin_5;
    [HideInInspector] public GameObject skin_6;
    [HideInInspector] public GameObject skin_7;
	/// <summary>
	/// S_n_1 is the unselected look of skin_n and S_n_2 is its chosen look.
	/// </summary>
	[HideInInspector] public Sprite S_1_1;
	[HideInInspector] public Sprite S_1_2;
	[HideInInspector] public Sprite S_2_1;
	[HideInInspector] public Sprite S_2_2;
	[HideInInspector] public Sprite S_3_1;
	[HideInInspector] public Sprite S_3_2;
	[HideInInspector] public Sprite S_4_1;
	[HideInInspector] public Sprite S_4_2;
	[HideInInspector] public Sprite S_5_1;
	[HideInInspector] public Sprite S_5_2;
	[HideInInspector] public Sprite S_6_1;
	[HideInInspector] public Sprite S_6_2;
	[HideInInspector] public Sprite S_7_1;
	[HideInInspector] public Sprite S_7_2;
	/// <summary>
	/// SS_n_1 and SS_n_2 play the same part for the four special skin buttons, and are swapped by
	/// S_S1 to S_S4.
	/// </summary>
	public Sprite SS_1_1;
	public Sprite SS_1_2;
	public Sprite SS_2_1;
    public Sprite SS_2_2;
    public Sprite SS_3_1;
    public Sprite SS_3_2;
    public Sprite SS_4_1;
    public Sprite SS_4_2;
    [HideInInspector] public Sprite Locked;
    [HideInInspector] public Sprite Locked2;
    [HideInInspector] public Sprite Locked3;
    [HideInInspector] public Sprite Locked4;
    [HideInInspector] public Sprite Locked5;
    [HideInInspector] public Sprite Locked6;
    /// <summary>
    /// These unlock counts are tested with "&gt; k" checks throughout, so a count of N unlocks
    /// items 1 to N. FixedUpdate overwrites OpenSkin with Level on every step, so a value set in
    /// the inspector lasts only until the first physics step.
    /// </summary>
    public float OpenSkin;
    public float OpenInterior;
    public float OpenColorType;

    /// <summary>
    /// ColorType_1 is the free finish and is never gated. ColorType_2 to ColorType_4 map to
    /// OpenColorType counts 1 to 3 and to the Save flags CT1 to CT3, one step below their own
    /// numbers.
    /// </summary>
    [HideInInspector] public GameObject ColorType_1;
    [HideInInspector] public GameObject ColorType_2;
    [HideInInspector] public GameObject ColorType_3;
    [HideInInspector] public GameObject ColorType_4;
	/// <summary>
	/// ON marks the active finish button and OFF the others. All four finish buttons share this
	/// single pair of sprites instead of having their own.
	/// </summary>
	[HideInInspector] public Sprite ON;
    [HideInInspector] public Sprite OFF;

    [HideInInspector] public Sprite W_1_1;
    [HideInInspector] public Sprite W_1_2;
    [HideInInspector] public Sprite W_2_1;
    [HideInInspector] public Sprite W_2_2;

    /// <summary>
    /// CheckAll sets this at its end. Any CheckAll run that starts after that returns without
    /// waiting or touching sprites.
    /// </summary>
    bool Once;

	/// <summary>
	/// This coroutine waits, then hides the lock overlays of owned special skins and gives every
	/// unlocked skin, interior and paid finish button its unselected sprite. It does not read Skin1
	/// to Skin7 or the interior flags; FixedUpdate handles those overlays.
	/// </summary>
	public IEnumerator CheckAll(){
        if (!Once) {
            // WaitForSeconds counts scaled game time, so if Time.timeScale is 0 the coroutine
            // stays suspended here.
            yield return new WaitForSeconds (2);
            // A flag of exactly 1 hides the overlay. Any other value leaves the overlay in
            // whatever state it is already in.
            if (gameObject.GetComponent<Save> ().Special_Skin1 == 1) {
                Sskin_1.transform.GetChild (0).gameObject.active = false;
            }
            if (gameObject.GetComponent<Save> ().Special_Skin2 == 1) {
                Sskin_2.transform.GetChild (0).gameObject.active = false;
            }
            if (gameObject.GetComponent<Save> ().Special_Skin3 == 1) {
                Sskin_3.transform.GetChild (0).gameObject.active = false;
            }
            if (gameObject.GetComponent<Save> ().Special_Skin4 == 1) {
                Sskin_4.transform.GetChild (0).gameObject.active = false;
            }
            // Only unlocked skins are reset. With OpenSkin 3, skin_1 to skin_3 get their _1 sprite
            // and skin_4 to skin_7 keep the sprite they already show.
            if (OpenSkin > 0) {
                skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
            }
            if (OpenSkin > 1) {
                skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
            }
            if (OpenSkin > 2) {
                skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
            }
            if (OpenSkin > 3) {
                skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
            }
            if (OpenSkin > 4) {
                skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
            }
            if (OpenSkin > 5) {
                skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
            }
            if (OpenSkin > 6) {
                skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
            }
            // Interiors follow the same pattern. For example, OpenInterior 2 resets only
            // Interior_1 and Interior_2.
            if (OpenInterior > 0) {
                Interior_1.GetComponent<Image> ().overrideSprite = I_1_1;
            }
            if (OpenInterior > 1) {
                Interior_2.GetComponent<Image> ().overrideSprite = I_2_1;
            }
            if (OpenInterior > 2) {
                Interior_3.GetComponent<Image> ().overrideSprite = I_3_1;
            }
            if (OpenInterior > 3) {
                Interior_4.GetComponent<Image> ().overrideSprite = I_4_1;
            }
            if (OpenInterior > 4) {
                Interior_5.GetComponent<Image> ().overrideSprite = I_5_1;
            }
            // ColorType_1 is not reset here. It keeps its current sprite while the unlocked paid
            // finishes are switched to OFF.
            if (OpenColorType > 0) {
                ColorType_2.GetComponent<Image> ().overrideSprite = OFF;
            }
            if (OpenColorType > 1) {
                ColorType_3.GetComponent<Image> ().overrideSprite = OFF;
            }
            if (OpenColorType > 2) {
                ColorType_4.GetComponent<Image> ().overrideSprite = OFF;
            }
            Once = true;
        }
	}
	/// <summary>
	/// Runs on every physics step to keep the screen in line with Save: the level label, the unlock
	/// counts, the CheckAll start, and the lock overlays of every unlocked skin, interior and
	/// finish. Because the overlays are recomputed from the flags on each step, a purchase made by
	/// any button appears here without an extra call.
	/// </summary>
	void FixedUpdate(){
        LevelText.GetComponent<Text>().text = "Level " + gameObject.GetComponent<Save>().Level;
        // Skin unlocks follow Level one to one. Level 5 unlocks skin_1 to skin_5, Level 7 or more
        // unlocks all seven, and a Level of 0 or below leaves every skin gated.
        OpenSkin = gameObject.GetComponent<Save>().Level;
        // OpenInterior and OpenColorType follow the levels tested below: Level 3 and above opens
        // the first interior and the later checks raise the counts. Below those levels they keep
        // whatever the inspector holds. Worked example: Level 4 gives 1 interior, and Level 8
        // gives 4 interiors and 3 colour types.
        if (gameObject.GetComponent<Save>().Level >= 3) {
            OpenInterior = 1;
        }
        // The checks run top to bottom and later ones overwrite earlier ones. At Level 9, the
        // first check sets 1, the Level 7 check sets 4 and 3, and the last sets 5, which leaves
        // OpenColorType at 3.
        if (gameObject.GetComponent<Save>().Level == 5) {
            OpenInterior = 2;
            OpenColorType = 1;
        }
        if (gameObject.GetComponent<Save>().Level == 6) {
            OpenInterior = 3;
            OpenColorType = 2;
        }
        if (gameObject.GetComponent<Save>().Level >= 7) {
            OpenInterior = 4;
            OpenColorType = 3;
        }
        if (gameObject.GetComponent<Save>().Level >= 9) {
            OpenInterior = 5;
        }
		// CheckAll is started on every physics step. The Once flag inside CheckAll is what limits
		// its sprite reset.
		StartCoroutine(CheckAll());
        // Skin overlays are refreshed on every step from the Save flags: a flag of 1 hides child
        // 0, and any other value shows it. Skins beyond OpenSkin are not touched, so their
        // overlays keep their state in the scene.
        if (OpenSkin > 0) {
            if (gameObject.GetComponent<Save>().Skin1 == 1) {
                skin_1.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_1.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 1) {
            if (gameObject.GetComponent<Save>().Skin2 == 1) {
                skin_2.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_2.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 2) {
            if (gameObject.GetComponent<Save>().Skin3 == 1) {
                skin_3.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_3.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 3) {
            if (gameObject.GetComponent<Save>().Skin4 == 1) {
                skin_4.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_4.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 4) {
            if (gameObject.GetComponent<Save>().Skin5 == 1) {
                skin_5.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_5.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 5) {
            if (gameObject.GetComponent<Save>().Skin6 == 1) {
                skin_6.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_6.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenSkin > 6) {
            if (gameObject.GetComponent<Save>().Skin7 == 1) {
                skin_7.transform.GetChild (0).gameObject.active = false;
            } else {
                skin_7.transform.GetChild (0).gameObject.active = true;
            }
        }
        // Interior overlays follow the same rule, using the Interiror1 to Interiror5 flags from
        // Save.
        if (OpenInterior > 0) {
            if (gameObject.GetComponent<Save>().Interiror1 == 1) {
                Interior_1.transform.GetChild (0).gameObject.active = false;
            } else {
                Interior_1.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenInterior > 1) {
            if (gameObject.GetComponent<Save>().Interiror2 == 1) {
                Interior_2.transform.GetChild (0).gameObject.active = false;
            } else {
                Interior_2.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenInterior > 2) {
            if (gameObject.GetComponent<Save>().Interiror3 == 1) {
                Interior_3.transform.GetChild (0).gameObject.active = false;
            } else {
                Interior_3.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenInterior > 3) {
            if (gameObject.GetComponent<Save>().Interiror4 == 1) {
                Interior_4.transform.GetChild (0).gameObject.active = false;
            } else {
                Interior_4.transform.GetChild (0).gameObject.active = true;
            }
        }
        if (OpenInterior > 4) {
            if (gameObject.GetComponent<Save>().Interiror5 == 1) {
                Interior_5.transform.GetChild (0).gameObject.active = false;
            } else {
                Interior_5.transform.GetChild (0).gameObject.active = true;
            }
        }
        // Finish overlays are offset by one: OpenColorType 1 and the CT1 flag control ColorType_2,
        // because ColorType_1 has no lock.
        if (OpenColorType > 0) {
            if (gameObject.GetComponent<Save>().CT1 == 1) {
                ColorType_2.transform.GetChild(0).gameObject.active = false;
            } else
                ColorType_2.transform.GetChild(0).gameObject.active = true;
        }
        if (OpenColorType > 1) {
            if (gameObject.GetComponent<Save>().CT2 == 1) {
                ColorType_3.transform.GetChild(0).gameObject.active = false;
            } else
                ColorType_3.transform.GetChild(0).gameObject.active = true;
        }
        if (OpenColorType > 2) {
            if (gameObject.GetComponent<Save>().CT3 == 1) {
                ColorType_4.transform.GetChild(0).gameObject.active = false;
            } else
                ColorType_4.transform.GetChild(0).gameObject.active = true;
        }
	}
	/// <summary>
	/// Resets the panels: paint panel on, skin panel off, then CarSkin. With Colour 1, Skin is
	/// false when CarSkin runs, so CarSkin takes its else branch, sets Skin back to true, hides
	/// ALLSPECIAL and labels the button Skin. With any other Colour, CarSkin returns at once and
	/// Skin stays false.
	/// </summary>
	public void Restart(){
        ALLCOLOR.SetActive(true);
        ALLSKIN.SetActive(false);
		Skin = false;
        CarSkin();
	}
	/// <summary>
	/// Selects paint swatch 1. C1 to C12 all have this shape. They differ only in which swatch gets
	/// its _2 sprite, which colour is written, and the ColorNumber sent to VisualSave, which always
	/// equals the method's own number.
	/// </summary>
	public void C1(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_2;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        // When Colour is 1, the paint also resets the BM texture to Skin0. Choosing a paint
        // therefore removes any regular or special skin texture applied earlier.
        if (Colour == 1) {
            BM.color = Color.black;
            BM.SetTexture ("_MainTex", Skin0);
            // isWheel is written here, outside the Save block below, so it changes even when Save
            // is false.
            GetComponent<VisualSave> ().isWheel = false;
        }
        // When Colour is 2, only WM changes. BM keeps its colour and texture, so body and wheel
        // paint stay independent.
        if (Colour == 2) {
            WM.color = Color.black;
            GetComponent<VisualSave> ().isWheel = true;
        }
        // Clears the skin, interior and finish flags and sets ColorNumber before VisualSave.Save
        // is called. At the time of the call, the flags describe a paint choice, with isWheel
        // already set by whichever branch matched Colour.
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 1;
            GetComponent<VisualSave> ().Save ();
        }
	}
    /// <summary>
    /// Swatch 2, with ColorNumber 2. Otherwise it works the same way as C1.
    /// </summary>
    public void C2(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_2;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = Color.blue;
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = Color.blue;
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 2;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 3, with ColorNumber 3. The sibling reset covers all twelve swatches, just as in C1.
    /// </summary>
    public void C3(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_2;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = Color.green;
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = Color.green;
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 3;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 4 is the first to use a Color32 value instead of a named Color. The same value goes
    /// to BM or WM depending on Colour.
    /// </summary>
    public void C4(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_2;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            // Color32 channels are bytes. Assigning one to Material.color converts each channel by
            // dividing by 255, so 255 becomes 1.0 and 140 becomes about 0.549.
            BM.color = new Color32 (255, 140, 0, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (255, 140, 0, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 4;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 5, with ColorNumber 5 and a named Color, following the same steps as C1.
    /// </summary>
    public void C5(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_2;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = Color.red;
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = Color.red;
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 5;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 6, with ColorNumber 6. Its colour also goes through BM only when Colour is 1,
    /// together with the Skin0 texture reset.
    /// </summary>
    public void C6(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_2;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = Color.white;
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = Color.white;
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 6;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 7 uses a Color32 value, converted as described in C4, and sends ColorNumber 7.
    /// </summary>
    public void C7(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_2;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = new Color32 (186, 85, 211, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (186, 85, 211, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 7;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 8, with ColorNumber 8. It resets all other swatches in the same way as C1 to C7.
    /// </summary>
    public void C8(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_2;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = new Color32 (0, 191, 255, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (0, 191, 255, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 8;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 9, with ColorNumber 9, again written as a Color32.
    /// </summary>
    public void C9(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_2;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = new Color32 (255, 247, 0, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (255, 247, 0, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 9;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 10, with ColorNumber 10. In Colour 2 mode the BM texture is not reset, exactly as in
    /// the other C methods.
    /// </summary>
    public void C10(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_2;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = new Color32 (191, 121, 0, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (191, 121, 0, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 10;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 11, with ColorNumber 11, following the C1 pattern.
    /// </summary>
    public void C11(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_2;
        Color_12.GetComponent<Image>().overrideSprite = C_12_1;
        if (Colour == 1) {
            BM.color = new Color32 (255, 92, 152, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (255, 92, 152, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 11;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// Swatch 12 is the last. C12 sets all eleven other swatches to _1, like C1 to C11, so after
    /// any Cn call exactly one swatch is highlighted.
    /// </summary>
    public void C12(){
        Color_1.GetComponent<Image>().overrideSprite = C_1_1;
        Color_2.GetComponent<Image>().overrideSprite = C_2_1;
        Color_3.GetComponent<Image>().overrideSprite = C_3_1;
        Color_4.GetComponent<Image>().overrideSprite = C_4_1;
        Color_5.GetComponent<Image>().overrideSprite = C_5_1;
        Color_6.GetComponent<Image>().overrideSprite = C_6_1;
        Color_7.GetComponent<Image>().overrideSprite = C_7_1;
        Color_8.GetComponent<Image>().overrideSprite = C_8_1;
        Color_9.GetComponent<Image>().overrideSprite = C_9_1;
        Color_10.GetComponent<Image>().overrideSprite = C_10_1;
        Color_11.GetComponent<Image>().overrideSprite = C_11_1;
        Color_12.GetComponent<Image>().overrideSprite = C_12_2;
        if (Colour == 1) {
            BM.color = new Color32 (176, 174, 175, 0);
            BM.SetTexture ("_MainTex", Skin0);
            GetComponent<VisualSave> ().isWheel = false;
        }
        if (Colour == 2) {
            WM.color = new Color32 (176, 174, 175, 0);
            GetComponent<VisualSave> ().isWheel = true;
        }
        if (Save) {
            
            GetComponent<VisualSave> ().isSkin = false;
            GetComponent<VisualSave> ().isInteriror = false;
            GetComponent<VisualSave> ().isType = false;
            GetComponent<VisualSave> ().ColorNumber = 12;
            GetComponent<VisualSave> ().Save ();
        }
    }
    /// <summary>
    /// The free finish, so there is no ownership check and no charge. The other finish buttons are
    /// switched to OFF only when unlocked, so locked ones keep their current sprite. With Colour 1,
    /// BM and SM both get Metallic 0 and Glossiness 1. With Colour 2, only WM does.
    /// </summary>
    public void T1(){
        ColorType_1.GetComponent<Image> ().overrideSprite = ON;
        if (OpenColorType > 0) {
            ColorType_2.GetComponent<Image>().overrideSprite = OFF;
        }
        if (OpenColorType > 1) {
            ColorType_3.GetComponent<Image>().overrideSprite = OFF;
        }
        if (OpenColorType > 2) {
            ColorType_4.GetComponent<Image>().overrideSprite = OFF;
        }
        if (Colour == 1) {
            BM.SetFloat ("_Metallic", 0);
            BM.SetFloat ("_Glossiness", 1);
            SM.SetFloat ("_Metallic", 0);
            SM.SetFloat ("_Glossiness", 1);
            // VisualSave receives isType with isWheel false. ColorNumber carries the finish index,
            // here 1, rather than a swatch number.
            if (Save) {
                GetComponent<VisualSave> ().isType = true;
                GetComponent<VisualSave> ().isWheel = false;
                GetComponent<VisualSave> ().isInteriror = false;
                GetComponent<VisualSave> ().isSkin = false;
                GetComponent<VisualSave> ().ColorNumber = 1;
                GetComponent<VisualSave> ().Save ();
            }
        }
        if (Colour == 2) {
            WM.SetFloat ("_Metallic", 0);
            WM.SetFloat ("_Glossiness", 1);
            if (Save) {
                GetComponent<VisualSave> ().isInteriror = false;
                GetComponent<VisualSave> ().isSkin = false;
                GetComponent<VisualSave> ().isType = true;
                // The wheel variant sets isWheel to true, so the same ColorNumber 1 is paired with
                // wheel mode.
                GetComponent<VisualSave> ().isWheel = true;
                GetComponent<VisualSave> ().ColorNumber = 1;
                GetComponent<VisualSave> ().Save ();
            }
        }
    }
    /// <summary>
    /// Gated by OpenColorType &gt; 0; below that, the call does nothing. On first use it tries to
    /// buy the finish. Once the finish is owned, it reapplies it for free. The sibling finish
    /// buttons are switched to OFF before the purchase check.
    /// </summary>
    public void T2(){
        if (OpenColorType > 0) {
            ColorType_1.GetComponent<Image>().overrideSprite = OFF;
            if (OpenColorType > 1) {
                ColorType_3.GetComponent<Image>().overrideSprite = OFF;
            }
            if (OpenColorType > 2) {
                ColorType_4.GetComponent<Image>().overrideSprite = OFF;
            }
            // A CT1 value of 0 means the finish has not been bought. The test is strictly greater,
            // so 1000 Money is refused, while 1001 buys the finish and leaves 1. When the purchase
            // is refused, Money and CT1 are unchanged.
            if (gameObject.GetComponent<Save> ().CT1 == 0) {
                if (gameObject.GetComponent<Save> ().Money > 1000) {
                    ColorType_2.GetComponent<Image> ().overrideSprite = ON;
                    gameObject.GetComponent<Save> ().Money -= 1000;
                    gameObject.GetComponent<Save> ().CT1 = 1;
                    // SaveON is raised after Money and CT1 change. What it triggers is up to the
                    // Save component.
                    gameObject.GetComponent<Save> ().SaveON = true;
                    if (Colour == 1) {
                        BM.SetFloat ("_Metallic", 0);
                        // Metallic 0 with Glossiness 0 sets this finish apart from T1, which uses
                        // the same metallic value with Glossiness 1.
                        BM.SetFloat ("_Glossiness", 0);
                        SM.SetFloat ("_Metallic", 0);
                        SM.SetFloat ("_Glossiness", 0);
                        if (Save) {
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().ColorNumber = 2;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                    if (Colour == 2) {
                        WM.SetFloat ("_Metallic", 0);
                        WM.SetFloat ("_Glossiness", 0);
                        if (Save) {
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = true;
                            GetComponent<VisualSave> ().ColorNumber = 2;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                }
            } else {
                // Already owned: the same material values and VisualSave data are applied, with no
                // charge and no SaveON.
                ColorType_2.GetComponent<Image> ().overrideSprite = ON;
                if (Colour == 1) {
                    BM.SetFloat ("_Metallic", 0);
                    BM.SetFloat ("_Glossiness", 0);
                    SM.SetFloat ("_Metallic", 0);
                    SM.SetFloat ("_Glossiness", 0);
                    if (Save) {
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().ColorNumber = 2;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
                if (Colour == 2) {
                    WM.SetFloat ("_Metallic", 0);
                    WM.SetFloat ("_Glossiness", 0);
                    if (Save) {
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = true;
                        GetComponent<VisualSave> ().ColorNumber = 2;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            }
        }
    }
    /// <summary>
    /// The second paid finish, gated by OpenColorType &gt; 1 and the CT2 flag. It costs 1500 under
    /// the same strict test, so exactly 1500 Money is refused. It sets Metallic and Glossiness both
    /// to 1 on the target material or materials.
    /// </summary>
    public void T3(){
        if (OpenColorType > 1) {
            ColorType_1.GetComponent<Image>().overrideSprite = OFF;
            // ColorType_2 is reset here without its own gate, because OpenColorType > 1 already
            // means it is unlocked.
            ColorType_2.GetComponent<Image>().overrideSprite = OFF;
            if (OpenColorType > 2) {
                ColorType_4.GetComponent<Image>().overrideSprite = OFF;
            }
            if (gameObject.GetComponent<Save> ().CT2 == 0) {
                if (gameObject.GetComponent<Save> ().Money > 1500) {
                    ColorType_3.GetComponent<Image> ().overrideSprite = ON;
                    gameObject.GetComponent<Save> ().Money -= 1500;
                    gameObject.GetComponent<Save> ().CT2 = 1;
                    gameObject.GetComponent<Save> ().SaveON = true;
                    if (Colour == 1) {
                        BM.SetFloat ("_Metallic", 1);
                        BM.SetFloat ("_Glossiness", 1);
                        SM.SetFloat ("_Metallic", 1);
                        SM.SetFloat ("_Glossiness", 1);
                        if (Save) {
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().ColorNumber = 3;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                    if (Colour == 2) {
                        WM.SetFloat ("_Metallic", 1);
                        WM.SetFloat ("_Glossiness", 1);
                        if (Save) {
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = true;
                            GetComponent<VisualSave> ().ColorNumber = 3;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                }
            } else {
                ColorType_3.GetComponent<Image> ().overrideSprite = ON;
                if (Colour == 1) {
                    BM.SetFloat ("_Metallic", 1);
                    BM.SetFloat ("_Glossiness", 1);
                    SM.SetFloat ("_Metallic", 1);
                    SM.SetFloat ("_Glossiness", 1);
                    if (Save) {
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().ColorNumber = 3;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
                if (Colour == 2) {
                    WM.SetFloat ("_Metallic", 1);
                    WM.SetFloat ("_Glossiness", 1);
                    if (Save) {
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = true;
                        GetComponent<VisualSave> ().ColorNumber = 3;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            }
        }
    }
    /// <summary>
    /// The third paid finish. It needs OpenColorType &gt; 2 and the CT3 flag, costs 2200 under the
    /// same strict test, and uses Metallic 0.35 with Glossiness 1.
    /// </summary>
    public void T4(){
        if (OpenColorType > 2) {
            // ColorType_1 to ColorType_3 are reset without checks, because all of them are
            // unlocked once this one is.
            ColorType_1.GetComponent<Image>().overrideSprite = OFF;
            ColorType_2.GetComponent<Image>().overrideSprite = OFF;
            ColorType_3.GetComponent<Image>().overrideSprite = OFF;
            if (gameObject.GetComponent<Save> ().CT3 == 0) {
                if (gameObject.GetComponent<Save> ().Money > 2200) {
                    ColorType_4.GetComponent<Image> ().overrideSprite = ON;
                    gameObject.GetComponent<Save> ().Money -= 2200;
                    gameObject.GetComponent<Save> ().CT3 = 1;
                    gameObject.GetComponent<Save> ().SaveON = true;
                    if (Colour == 1) {
                        BM.SetFloat ("_Metallic", 0.35f);
                        BM.SetFloat ("_Glossiness", 1);
                        SM.SetFloat ("_Metallic", 0.35f);
                        SM.SetFloat ("_Glossiness", 1);
                        if (Save) {
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().ColorNumber = 4;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                    if (Colour == 2) {
                        WM.SetFloat ("_Metallic", 0.35f);
                        WM.SetFloat ("_Glossiness", 1);
                        if (Save) {
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isSkin = false;
                            GetComponent<VisualSave> ().isType = true;
                            GetComponent<VisualSave> ().isWheel = true;
                            GetComponent<VisualSave> ().ColorNumber = 4;
                            GetComponent<VisualSave> ().Save ();
                        }
                    }
                }
            } else {
                // Already owned: the finish is reapplied with no charge, exactly as in the
                // purchase branch.
                ColorType_4.GetComponent<Image> ().overrideSprite = ON;
                if (Colour == 1) {
                    BM.SetFloat ("_Metallic", 0.35f);
                    BM.SetFloat ("_Glossiness", 1);
                    SM.SetFloat ("_Metallic", 0.35f);
                    SM.SetFloat ("_Glossiness", 1);
                    if (Save) {
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().ColorNumber = 4;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
                if (Colour == 2) {
                    WM.SetFloat ("_Metallic", 0.35f);
                    WM.SetFloat ("_Glossiness", 1);
                    if (Save) {
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = true;
                        GetComponent<VisualSave> ().isWheel = true;
                        GetComponent<VisualSave> ().ColorNumber = 4;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            }
        }
    }
	/// <summary>
	/// Switches between the paint and skin panels, and only when Colour is 1; otherwise it does
	/// nothing. When Skin is true it opens ALLSKIN and labels the button Paint. When Skin is false
	/// it opens ALLCOLOR and labels the button Skin. The label therefore names the panel the next
	/// press will open. ALLSPECIAL is hidden in both cases.
	/// </summary>
	public void CarSkin(){
        if (Colour == 1) {
            if (Skin) {
                Skin = false;
                ALLCOLOR.SetActive (false);
                ALLSPECIAL.SetActive(false);
                ALLSKIN.SetActive (true);
                SkinButton.transform.GetChild (0).gameObject.GetComponent<Text> ().text = "Paint";
            } else {
                Skin = true;
                ALLCOLOR.SetActive (true);
                ALLSPECIAL.SetActive(false);
                ALLSKIN.SetActive (false);
                SkinButton.transform.GetChild (0).gameObject.GetComponent<Text> ().text = "Skin";
            }
        }
	}
    /// <summary>
    /// Shows only the special skins panel. Skin is not changed, so the next CarSkin press continues
    /// from its previous state.
    /// </summary>
    public void Special()
    {
        ALLCOLOR.SetActive(false);
        ALLSPECIAL.SetActive(true);
        ALLSKIN.SetActive(false);
    }
    /// <summary>
    /// Buys or reselects special skin 1, paying with Credit instead of Money. The test here is
    /// &gt;=, so exactly 75 Credit is accepted and leaves 0, and 80 leaves 5.
    /// </summary>
    public void S_S1()
    {
        if (gameObject.GetComponent<Save>().Special_Skin1 == 0)
        {
            if (gameObject.GetComponent<Save>().Credit >= 75)
            {
                Sskin_1.GetComponent<Image>().overrideSprite = SS_1_2;
                gameObject.GetComponent<Save>().Credit -= 75;
                gameObject.GetComponent<Save>().Special_Skin1 = 1;
                gameObject.GetComponent<Save>().SaveON = true;
                // The overlay is hidden straight away, because CheckAll also hides owned overlays
                // but does its work only once.
                Sskin_1.transform.GetChild(0).gameObject.active = false;
                // The texture changes only when Colour is 1. In other modes the purchase and the
                // sprite updates still happen, but BM is untouched.
                if (Colour == 1)
                {
                    BM.color = Color.white;
                    BM.SetTexture("_MainTex", S_Skin1);
                }
                // After a purchase, the other special buttons and every unlocked regular skin
                // button return to their unselected sprite, so only this button looks chosen.
                Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
                Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
                Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
                if (OpenSkin > 0)
                {
                    skin_1.GetComponent<Image>().overrideSprite = S_1_1;
                }
                if (OpenSkin > 1)
                {
                    skin_2.GetComponent<Image>().overrideSprite = S_2_1;
                }
                if (OpenSkin > 2)
                {
                    skin_3.GetComponent<Image>().overrideSprite = S_3_1;
                }
                if (OpenSkin > 3)
                {
                    skin_4.GetComponent<Image>().overrideSprite = S_4_1;
                }
                if (OpenSkin > 4)
                {
                    skin_5.GetComponent<Image>().overrideSprite = S_5_1;
                }
                if (OpenSkin > 5)
                {
                    skin_6.GetComponent<Image>().overrideSprite = S_6_1;
                }
                if (OpenSkin > 6)
                {
                    skin_7.GetComponent<Image>().overrideSprite = S_7_1;
                }
            }
            else
            {
                // Reached only when Special_Skin1 is 0 and Credit is below 75. No flag, Credit or
                // sprite changes in this case.
                gameObject.GetComponent<UI>().InAppPurchase_Show();
            }
        }
        else
        {
            // Already owned: restores this button's chosen sprite, resets the other special
            // buttons, and reapplies the texture when Colour is 1, with no Credit change.
            Sskin_1.GetComponent<Image>().overrideSprite = SS_1_2;
            Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
            Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
            Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
            if (Colour == 1)
            {
                BM.color = Color.white;
                BM.SetTexture("_MainTex", S_Skin1);
            }
        }
    }
    /// <summary>
    /// Follows the same flow as S_S1 for special skin 2, also at 75 Credit with a &gt;= test.
    /// </summary>
    public void S_S2()
    {
        if (gameObject.GetComponent<Save>().Special_Skin2 == 0)
        {
            if (gameObject.GetComponent<Save>().Credit >= 75)
            {
                Sskin_2.GetComponent<Image>().overrideSprite = SS_2_2;
                gameObject.GetComponent<Save>().Credit -= 75;
                gameObject.GetComponent<Save>().Special_Skin2 = 1;
                gameObject.GetComponent<Save>().SaveON = true;
                Sskin_2.transform.GetChild(0).gameObject.active = false;
                if (Colour == 1)
                {
                    BM.color = Color.white;
                    BM.SetTexture("_MainTex", S_Skin2);
                }
                Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
                Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
                Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
                if (OpenSkin > 0)
                {
                    skin_1.GetComponent<Image>().overrideSprite = S_1_1;
                }
                if (OpenSkin > 1)
                {
                    skin_2.GetComponent<Image>().overrideSprite = S_2_1;
                }
                if (OpenSkin > 2)
                {
                    skin_3.GetComponent<Image>().overrideSprite = S_3_1;
                }
                if (OpenSkin > 3)
                {
                    skin_4.GetComponent<Image>().overrideSprite = S_4_1;
                }
                if (OpenSkin > 4)
                {
                    skin_5.GetComponent<Image>().overrideSprite = S_5_1;
                }
                if (OpenSkin > 5)
                {
                    skin_6.GetComponent<Image>().overrideSprite = S_6_1;
                }
                if (OpenSkin > 6)
                {
                    skin_7.GetComponent<Image>().overrideSprite = S_7_1;
                }
            }
            else
            {
                gameObject.GetComponent<UI>().InAppPurchase_Show();
            }
        }
        else
        {
            Sskin_2.GetComponent<Image>().overrideSprite = SS_2_2;
            Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
            Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
            Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
            if (Colour == 1)
            {
                BM.color = Color.white;
                BM.SetTexture("_MainTex", S_Skin2);
            }
        }
    }
    /// <summary>
    /// Special skin 3 costs 100 Credit. Exactly 100 is enough and leaves 0.
    /// </summary>
    public void S_S3()
    {
        if (gameObject.GetComponent<Save>().Special_Skin3 == 0)
        {
            if (gameObject.GetComponent<Save>().Credit >= 100)
            {
                Sskin_3.GetComponent<Image>().overrideSprite = SS_3_2;
                gameObject.GetComponent<Save>().Credit -= 100;
                gameObject.GetComponent<Save>().Special_Skin3 = 1;
                gameObject.GetComponent<Save>().SaveON = true;
                Sskin_3.transform.GetChild(0).gameObject.active = false;
                if (Colour == 1)
                {
                    BM.color = Color.white;
                    BM.SetTexture("_MainTex", S_Skin3);
                }
                Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
                Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
                Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
                if (OpenSkin > 0)
                {
                    skin_1.GetComponent<Image>().overrideSprite = S_1_1;
                }
                if (OpenSkin > 1)
                {
                    skin_2.GetComponent<Image>().overrideSprite = S_2_1;
                }
                if (OpenSkin > 2)
                {
                    skin_3.GetComponent<Image>().overrideSprite = S_3_1;
                }
                if (OpenSkin > 3)
                {
                    skin_4.GetComponent<Image>().overrideSprite = S_4_1;
                }
                if (OpenSkin > 4)
                {
                    skin_5.GetComponent<Image>().overrideSprite = S_5_1;
                }
                if (OpenSkin > 5)
                {
                    skin_6.GetComponent<Image>().overrideSprite = S_6_1;
                }
                if (OpenSkin > 6)
                {
                    skin_7.GetComponent<Image>().overrideSprite = S_7_1;
                }
            }
            else
            {
                gameObject.GetComponent<UI>().InAppPurchase_Show();
            }
        }
        else
        {
            Sskin_3.GetComponent<Image>().overrideSprite = SS_3_2;
            Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
            Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
            Sskin_4.GetComponent<Image>().overrideSprite = SS_4_1;
            if (Colour == 1)
            {
                BM.color = Color.white;
                BM.SetTexture("_MainTex", S_Skin3);
            }
        }
    }
    /// <summary>
    /// Special skin 4 also costs 100 Credit. After purchase it resets special buttons 1 to 3 and
    /// every unlocked regular skin.
    /// </summary>
    public void S_S4()
    {
        if (gameObject.GetComponent<Save>().Special_Skin4 == 0)
        {
            if (gameObject.GetComponent<Save>().Credit >= 100)
            {
                Sskin_4.GetComponent<Image>().overrideSprite = SS_4_2;
                gameObject.GetComponent<Save>().Credit -= 100;
                gameObject.GetComponent<Save>().Special_Skin4 = 1;
                gameObject.GetComponent<Save>().SaveON = true;
                Sskin_4.transform.GetChild(0).gameObject.active = false;
                if (Colour == 1)
                {
                    BM.color = Color.white;
                    BM.SetTexture("_MainTex", S_Skin4);
                }
                Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
                Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
                Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
                if (OpenSkin > 0)
                {
                    skin_1.GetComponent<Image>().overrideSprite = S_1_1;
                }
                if (OpenSkin > 1)
                {
                    skin_2.GetComponent<Image>().overrideSprite = S_2_1;
                }
                if (OpenSkin > 2)
                {
                    skin_3.GetComponent<Image>().overrideSprite = S_3_1;
                }
                if (OpenSkin > 3)
                {
                    skin_4.GetComponent<Image>().overrideSprite = S_4_1;
                }
                if (OpenSkin > 4)
                {
                    skin_5.GetComponent<Image>().overrideSprite = S_5_1;
                }
                if (OpenSkin > 5)
                {
                    skin_6.GetComponent<Image>().overrideSprite = S_6_1;
                }
                if (OpenSkin > 6)
                {
                    skin_7.GetComponent<Image>().overrideSprite = S_7_1;
                }
            }
            else
            {
                gameObject.GetComponent<UI>().InAppPurchase_Show();
            }
        }
        else
        {
            Sskin_4.GetComponent<Image>().overrideSprite = SS_4_2;
            Sskin_1.GetComponent<Image>().overrideSprite = SS_1_1;
            Sskin_2.GetComponent<Image>().overrideSprite = SS_2_1;
            Sskin_3.GetComponent<Image>().overrideSprite = SS_3_1;
            if (Colour == 1)
            {
                BM.color = Color.white;
                BM.SetTexture("_MainTex", S_Skin4);
            }
        }
    }

    /// <summary>
    /// Regular skin 1, which needs OpenSkin &gt; 0. It first resets the other unlocked skin
    /// buttons. Then, if Skin1 is 0, it buys the skin with Money; if Skin1 is 1, it reapplies it.
    /// The price test is strict, so 350 Money is refused and 400 leaves 50.
    /// </summary>
    public void S1(){
		if (OpenSkin > 0) {
			if (OpenSkin > 1) {
				skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			}
			if (OpenSkin > 2) {
				skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			}
			if (OpenSkin > 3) {
				skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			}
			if (OpenSkin > 4) {
				skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			}
			if (OpenSkin > 5) {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			}
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			// When the purchase is refused, the sibling buttons have already been reset, but
			// skin_1 keeps its sprite and no money changes.
			if (gameObject.GetComponent<Save> ().Skin1 == 0) {
				if (gameObject.GetComponent<Save> ().Money > 350) {
					skin_1.GetComponent<Image> ().overrideSprite = S_1_2;
					gameObject.GetComponent<Save> ().Money -= 350;
					gameObject.GetComponent<Save> ().Skin1 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						// White removes the earlier paint colour from BM before the skin texture
						// is applied.
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin1);
                        // VisualSave receives isSkin with ColorNumber set to the skin index, here
                        // 1.
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 1;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
                
				// Already owned: no charge, only the chosen sprite and, when Colour is 1, the
				// texture and the VisualSave update.
				skin_1.GetComponent<Image> ().overrideSprite = S_1_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin1);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 1;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 2, at 600 Money under a strict test.
	/// </summary>
	public void S2(){
		if (OpenSkin > 1) {
			// skin_1 is reset without its own check, because OpenSkin > 1 already means it is
			// unlocked.
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			if (OpenSkin > 2) {
				skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			}
			if (OpenSkin > 3) {
				skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			}
			if (OpenSkin > 4) {
				skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			}
			if (OpenSkin > 5) {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			}
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			if (gameObject.GetComponent<Save> ().Skin2 == 0) {
                
				if (gameObject.GetComponent<Save> ().Money > 600) {
					skin_2.GetComponent<Image> ().overrideSprite = S_2_2;
					gameObject.GetComponent<Save> ().Money -= 600;
					gameObject.GetComponent<Save> ().Skin2 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin2);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 2;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				skin_2.GetComponent<Image> ().overrideSprite = S_2_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin2);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 2;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 3, at 900 Money. skin_1 and skin_2 are known to be unlocked because OpenSkin
	/// &gt; 2.
	/// </summary>
	public void S3(){
		if (OpenSkin > 2) {
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			if (OpenSkin > 3) {
				skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			}
			if (OpenSkin > 4) {
				skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			}
			if (OpenSkin > 5) {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			}
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			if (gameObject.GetComponent<Save> ().Skin3 == 0) {
                
				if (gameObject.GetComponent<Save> ().Money > 900) {
					skin_3.GetComponent<Image> ().overrideSprite = S_3_2;
					gameObject.GetComponent<Save> ().Money -= 900;
					gameObject.GetComponent<Save> ().Skin3 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin3);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 3;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				skin_3.GetComponent<Image> ().overrideSprite = S_3_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin3);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 3;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 4, at 1200 Money. skin_1 to skin_3 are reset without checks, because OpenSkin
	/// &gt; 3 covers them.
	/// </summary>
	public void S4(){
		if (OpenSkin > 3) {
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			if (OpenSkin > 4) {
				skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			}
			if (OpenSkin > 5) {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			}
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			if (gameObject.GetComponent<Save> ().Skin4 == 0) {
				if (gameObject.GetComponent<Save> ().Money > 1200) {

					skin_4.GetComponent<Image> ().overrideSprite = S_4_2;
					gameObject.GetComponent<Save> ().Money -= 1200;
					gameObject.GetComponent<Save> ().Skin4 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin4);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 4;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				if (Colour == 1) {
					skin_4.GetComponent<Image> ().overrideSprite = S_4_2;
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin4);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 4;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 5, at 1500 Money, so 1500 is refused and 1600 leaves 100.
	/// </summary>
	public void S5(){
		if (OpenSkin > 4) {
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			if (OpenSkin > 5) {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			}
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			if (gameObject.GetComponent<Save> ().Skin5 == 0) {
                
				if (gameObject.GetComponent<Save> ().Money > 1500) {
					skin_5.GetComponent<Image> ().overrideSprite = S_5_2;
					gameObject.GetComponent<Save> ().Money -= 1500;
					gameObject.GetComponent<Save> ().Skin5 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin5);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 5;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				skin_5.GetComponent<Image> ().overrideSprite = S_5_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin5);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 5;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 6, at 2000 Money. Only skin_7 still needs an unlock check before it is reset.
	/// </summary>
	public void S6(){
		if (OpenSkin > 5) {
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			if (OpenSkin > 6) {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_1;
			}
			if (gameObject.GetComponent<Save> ().Skin6 == 0) {
                
				if (gameObject.GetComponent<Save> ().Money > 2000) {
					skin_6.GetComponent<Image> ().overrideSprite = S_6_2;
					gameObject.GetComponent<Save> ().Money -= 2000;
					gameObject.GetComponent<Save> ().Skin6 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin6);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 6;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				skin_6.GetComponent<Image> ().overrideSprite = S_6_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin6);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 6;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
	/// <summary>
	/// Regular skin 7, at 2800 Money. It is the last skin, so reaching it means every other skin
	/// button is unlocked and can be reset without checks.
	/// </summary>
	public void S7(){
		if (OpenSkin > 6) {
			skin_1.GetComponent<Image> ().overrideSprite = S_1_1;
			skin_2.GetComponent<Image> ().overrideSprite = S_2_1;
			skin_3.GetComponent<Image> ().overrideSprite = S_3_1;
			skin_4.GetComponent<Image> ().overrideSprite = S_4_1;
			skin_5.GetComponent<Image> ().overrideSprite = S_5_1;
			skin_6.GetComponent<Image> ().overrideSprite = S_6_1;
			if (gameObject.GetComponent<Save> ().Skin7 == 0) {
                
				if (gameObject.GetComponent<Save> ().Money > 2800) {
					skin_7.GetComponent<Image> ().overrideSprite = S_7_2;
					gameObject.GetComponent<Save> ().Money -= 2800;
					gameObject.GetComponent<Save> ().Skin7 = 1;
					gameObject.GetComponent<Save> ().SaveON = true;
					if (Colour == 1) {
						BM.color = Color.white;
						BM.SetTexture ("_MainTex", Skin7);
                        if (Save) {
                            GetComponent<VisualSave> ().isWheel = false;
                            GetComponent<VisualSave> ().isInteriror = false;
                            GetComponent<VisualSave> ().isType = false;
                            GetComponent<VisualSave> ().isSkin = true;
                            GetComponent<VisualSave> ().ColorNumber = 7;
                            GetComponent<VisualSave> ().Save ();
                        }
					}
				}
			} else {
				skin_7.GetComponent<Image> ().overrideSprite = S_7_2;
				if (Colour == 1) {
					BM.color = Color.white;
					BM.SetTexture ("_MainTex", Skin7);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isInteriror = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isSkin = true;
                        GetComponent<VisualSave> ().ColorNumber = 7;
                        GetComponent<VisualSave> ().Save ();
                    }
				}
			}
		}
	}
    /// <summary>
    /// Interior 1, which needs OpenInterior &gt; 0 and costs 500 Money under a strict test. It
    /// recolours Leather and Cloth whatever the value of Colour, and sends VisualSave isInteriror
    /// with ColorNumber 1.
    /// </summary>
    public void I1()
    {
        if (OpenInterior > 0) {
            if (OpenInterior > 1) {
                Interior_2.GetComponent<Image>().overrideSprite = I_2_1;
            }
            if (OpenInterior > 2) {
                Interior_3.GetComponent<Image>().overrideSprite = I_3_1;
            }
            if (OpenInterior > 3) {
                Interior_4.GetComponent<Image>().overrideSprite = I_4_1;
            }
            if (OpenInterior > 4) {
                Interior_5.GetComponent<Image>().overrideSprite = I_5_1;
            }
            if (gameObject.GetComponent<Save>().Interiror1 == 0) {
                if (gameObject.GetComponent<Save>().Money > 500) {
                    Interior_1.GetComponent<Image>().overrideSprite = I_1_2;
                    gameObject.GetComponent<Save>().Money -= 500;
                    gameObject.GetComponent<Save>().Interiror1 = 1;
                    gameObject.GetComponent<Save>().SaveON = true;
                    // Each interior writes both materials with alpha 255, so no colour from a
                    // previous interior is left on either of them.
                    Leather.color = new Color32(94,46,0,255);
                    Cloth.color = new Color32(0, 0, 0, 255);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isInteriror = true;
                        GetComponent<VisualSave> ().ColorNumber = 1;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            } else {
                
                // Already owned: the same colours and VisualSave data are applied, with no charge.
                Interior_1.GetComponent<Image>().overrideSprite = I_1_2;
                Leather.color = new Color32(94, 46, 0, 255);
                Cloth.color = new Color32(0, 0, 0, 255);
                if (Save) {
                    GetComponent<VisualSave> ().isWheel = false;
                    GetComponent<VisualSave> ().isSkin = false;
                    GetComponent<VisualSave> ().isType = false;
                    GetComponent<VisualSave> ().isInteriror = true;
                    GetComponent<VisualSave> ().ColorNumber = 1;
                    GetComponent<VisualSave> ().Save ();
                }
            }
        }
    }
    /// <summary>
    /// Interior 2, at 800 Money, with the same purchase and reselect flow as I1.
    /// </summary>
    public void I2()
    {
        if (OpenInterior > 1) {
            // Interior_1 is reset without a check, because OpenInterior > 1 implies it is
            // unlocked.
            Interior_1.GetComponent<Image>().overrideSprite = I_1_1;
            if (OpenInterior > 2) {
                Interior_3.GetComponent<Image>().overrideSprite = I_3_1;
            }
            if (OpenInterior > 3) {
                Interior_4.GetComponent<Image>().overrideSprite = I_4_1;
            }
            if (OpenInterior > 4) {
                Interior_5.GetComponent<Image>().overrideSprite = I_5_1;
            }
            if (gameObject.GetComponent<Save>().Interiror2 == 0) {
                if (gameObject.GetComponent<Save>().Money > 800) {
                    Interior_2.GetComponent<Image>().overrideSprite = I_2_2;
                    gameObject.GetComponent<Save>().Money -= 800;
                    gameObject.GetComponent<Save>().Interiror2 = 1;
                    gameObject.GetComponent<Save>().SaveON = true;
                    Leather.color = new Color32(79, 0, 0, 255);
                    Cloth.color = new Color32(0, 0, 0, 255);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isInteriror = true;
                        GetComponent<VisualSave> ().ColorNumber = 2;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            } else {
            
                Interior_2.GetComponent<Image>().overrideSprite = I_2_2;
                Leather.color = new Color32(79, 0, 0, 255);
                Cloth.color = new Color32(0, 0, 0, 255);
                if (Save) {
                    GetComponent<VisualSave> ().isWheel = false;
                    GetComponent<VisualSave> ().isSkin = false;
                    GetComponent<VisualSave> ().isType = false;
                    GetComponent<VisualSave> ().isInteriror = true;
                    GetComponent<VisualSave> ().ColorNumber = 2;
                    GetComponent<VisualSave> ().Save ();
                }
            }
        }
    }
    /// <summary>
    /// Interior 3, at 1200 Money. Interior_1 and Interior_2 are reset without checks, because
    /// OpenInterior &gt; 2 covers them.
    /// </summary>
    public void I3()
    {
        if (OpenInterior > 2) {
            Interior_1.GetComponent<Image>().overrideSprite = I_1_1;
            Interior_2.GetComponent<Image>().overrideSprite = I_2_1;
            if (OpenInterior > 3) {
                Interior_4.GetComponent<Image>().overrideSprite = I_4_1;
            }
            if (OpenInterior > 4) {
                Interior_5.GetComponent<Image>().overrideSprite = I_5_1;
            }
            if (gameObject.GetComponent<Save>().Interiror3 == 0) {
                if (gameObject.GetComponent<Save>().Money > 1200) {
                    Interior_3.GetComponent<Image>().overrideSprite = I_3_2;
                    gameObject.GetComponent<Save>().Money -= 1200;
                    gameObject.GetComponent<Save>().Interiror3 = 1;
                    gameObject.GetComponent<Save>().SaveON = true;
                    Leather.color = new Color32(255,226,182,255);
                    Cloth.color = new Color32(51,51,51,255);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isInteriror = true;
                        GetComponent<VisualSave> ().ColorNumber = 3;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            } else {
            
                Interior_3.GetComponent<Image>().overrideSprite = I_3_2;
                Leather.color = new Color32(255,226,182,255);
                Cloth.color = new Color32(51,51,51,255);
                if (Save) {
                    GetComponent<VisualSave> ().isWheel = false;
                    GetComponent<VisualSave> ().isSkin = false;
                    GetComponent<VisualSave> ().isType = false;
                    GetComponent<VisualSave> ().isInteriror = true;
                    GetComponent<VisualSave> ().ColorNumber = 3;
                    GetComponent<VisualSave> ().Save ();
                }
            }
        }
    }
    /// <summary>
    /// Interior 4, at 1500 Money. It writes the same Color32 value to both materials.
    /// </summary>
    public void I4()
    {
        if (OpenInterior > 3) {
            Interior_1.GetComponent<Image>().overrideSprite = I_1_1;
            Interior_2.GetComponent<Image>().overrideSprite = I_2_1;
            Interior_3.GetComponent<Image>().overrideSprite = I_3_1;
            if (OpenInterior > 4) {
                Interior_5.GetComponent<Image>().overrideSprite = I_5_1;
            }
            if (gameObject.GetComponent<Save>().Interiror4 == 0) {
                if (gameObject.GetComponent<Save>().Money > 1500) {
                    Interior_4.GetComponent<Image>().overrideSprite = I_4_2;
                    gameObject.GetComponent<Save>().Money -= 1500;
                    gameObject.GetComponent<Save>().Interiror4 = 1;
                    gameObject.GetComponent<Save>().SaveON = true;
                    Leather.color = new Color32(0, 0, 0, 255);
                    Cloth.color = new Color32(0, 0, 0, 255);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isInteriror = true;
                        GetComponent<VisualSave> ().ColorNumber = 4;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            } else {
            
                Interior_4.GetComponent<Image>().overrideSprite = I_4_2;
                Leather.color = new Color32(0, 0, 0, 255);
                Cloth.color = new Color32(0, 0, 0, 255);
                if (Save) {
                    GetComponent<VisualSave> ().isWheel = false;
                    GetComponent<VisualSave> ().isSkin = false;
                    GetComponent<VisualSave> ().isType = false;
                    GetComponent<VisualSave> ().isInteriror = true;
                    GetComponent<VisualSave> ().ColorNumber = 4;
                    GetComponent<VisualSave> ().Save ();
                }
            }
        }
    }
    /// <summary>
    /// Interior 5, at 1800 Money. It is the last interior, so Interior_1 to Interior_4 are reset
    /// without checks.
    /// </summary>
    public void I5()
    {
        if (OpenInterior > 4) {
            Interior_1.GetComponent<Image>().overrideSprite = I_1_1;
            Interior_2.GetComponent<Image>().overrideSprite = I_2_1;
            Interior_3.GetComponent<Image>().overrideSprite = I_3_1;
            Interior_4.GetComponent<Image>().overrideSprite = I_4_1;
            if (gameObject.GetComponent<Save>().Interiror5 == 0) {
                if (gameObject.GetComponent<Save>().Money > 1800) {
                    Interior_5.GetComponent<Image>().overrideSprite = I_5_2;
                    gameObject.GetComponent<Save>().Money -= 1800;
                    gameObject.GetComponent<Save>().Interiror5 = 1;
                    gameObject.GetComponent<Save>().SaveON = true;
                    Leather.color = new Color32(51,169,47,255);
                    Cloth.color = new Color32(0,21,56,255);
                    if (Save) {
                        GetComponent<VisualSave> ().isWheel = false;
                        GetComponent<VisualSave> ().isSkin = false;
                        GetComponent<VisualSave> ().isType = false;
                        GetComponent<VisualSave> ().isInteriror = true;
                        GetComponent<VisualSave> ().ColorNumber = 5;
                        GetComponent<VisualSave> ().Save ();
                    }
                }
            } else {
            
                Interior_5.GetComponent<Image>().overrideSprite = I_5_2;
                Leather.color = new Color32(51,169,47,255);
                Cloth.color = new Color32(0,21,56,255);
                if (Save) {
                    GetComponent<VisualSave> ().isWheel = false;
                    GetComponent<VisualSave> ().isSkin = false;
                    GetComponent<VisualSave> ().isType = false;
                    GetComponent<VisualSave> ().isInteriror = true;
                    GetComponent<VisualSave> ().ColorNumber = 5;
                    GetComponent<VisualSave> ().Save ();
                }
            }
        }
    }
	/// <summary>
	/// Closes the interior, skin, special and colour boards; ALLCOLOR is not touched. It then picks
	/// a camera clip by height.
	/// </summary>
	public void HideEv(){
        InteriorBoard.SetActive(false);
		ALLSKIN.SetActive(false);
        ALLSPECIAL.SetActive(false);
		ColourBoard.SetActive (false);
		// A height below 0.6 plays Camera_4 and a height above 1.9 plays Camera_8. For any height
		// in between, for example 1.2, no clip is started.
		if (Camera.transform.position.y < 0.6) {
			Camera.GetComponent<Animation> ().Play ("Camera_4");
		}
		if (Camera.transform.position.y > 1.9) {
			Camera.GetComponent<Animation> ().Play ("Camera_8");
		}
	}
    /// <summary>
    /// Opens the interior board and plays Camera_7. Panels that are already open stay open.
    /// </summary>
    public void InteriorS()
    {
        InteriorBoard.SetActive(true);
        Camera.GetComponent<Animation>().Play("Camera_7");
    }
	/// <summary>
	/// Enters Colour 1 mode. Skin is set to true, so the next CarSkin call opens the skin panel. No
	/// camera clip is played here.
	/// </summary>
	public void BCShow(){
		Colour = 1;
		Skin = true;
		MainBoardTextObj.GetComponent<Text> ().text = "Body Paint";
		ColourBoard.SetActive (true);
        SkinButton.SetActive(true);
	}
	/// <summary>
	/// Enters Colour 2 mode and hides SkinButton, because CarSkin has no effect unless Colour is 1.
	/// Camera_3 plays before the colour board opens.
	/// </summary>
	public void WCShow(){
		Colour = 2;
		MainBoardTextObj.GetComponent<Text> ().text = "Wheels Paint";
        SkinButton.SetActive (false);
		Camera.GetComponent<Animation> ().Play ("Camera_3");
		ColourBoard.SetActive (true);
	}
}
