/*
 * Plays a timed intro once from Start with the cursor hidden. Four lights come on a second apart,
 * C1, C2 and C3 are shown in turn, two door animators start, the lights go out in order, and the
 * audio fades. Each step waits on the one before, so changing one delay shifts everything after
 * it.
 */
using UnityEngine;
using System.Collections;

public class Teaser : MonoBehaviour 
{
    public Light L1;
    public Light L2;
    public Light L3;
    public Light L4;
    public GameObject C1;
    public GameObject C2;
    public GameObject C3;
    public GameObject Door;
    public GameObject Door2;
    // Use this for initialization
    void Start () 
    {
        Cursor.visible = false;
       StartCoroutine(PlayTeaser());       
    }
    IEnumerator PlayTeaser() 
    {
        yield return new WaitForSeconds (1);
        L1.GetComponent<Light> ().enabled = true;
        yield return new WaitForSeconds (1);
        L2.GetComponent<Light> ().enabled = true;
        yield return new WaitForSeconds (1);
        L3.GetComponent<Light> ().enabled = true;
        yield return new WaitForSeconds (1);
        L4.GetComponent<Light> ().enabled = true;
        yield return new WaitForSeconds (2);
        yield return new WaitForSeconds (0.2f);
        // At 6.2 s C1 is activated and this object's camera and animator are turned off.
        C1.active = true;
        gameObject.GetComponent<Camera> ().enabled = false;
        gameObject.GetComponent<Animator> ().enabled = false;
        yield return new WaitForSeconds (3f);
        C1.active = false;
        C2.active = true;
        yield return new WaitForSeconds (4f);
        C2.active = false;
        C3.active = true;
        yield return new WaitForSeconds (3f);
        // Door starts at 16.2 s and Door2 at 29.7 s.
        Door.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (13.5f);
        Door2.GetComponent<Animator> ().enabled = true;
        yield return new WaitForSeconds (18f);
        // The lights go out from 47.7 s, one per second; the volume drops at 53.95 s and every 2 s
        // after, ending at 61.95 s.
        L1.GetComponent<Light> ().enabled = false;
        yield return new WaitForSeconds (1f);
        L2.GetComponent<Light> ().enabled = false;
        yield return new WaitForSeconds (1f);
        L3.GetComponent<Light> ().enabled = false;
        yield return new WaitForSeconds (1f);
        L4.GetComponent<Light> ().enabled = false;
        yield return new WaitForSeconds (3.25f);
        // Five steps of 0.2 fade the full volume to silence.
        gameObject.GetComponent<AudioSource> ().volume -= 0.2f;
        yield return new WaitForSeconds (2f); 
        gameObject.GetComponent<AudioSource> ().volume -= 0.2f;
        yield return new WaitForSeconds (2f);
        gameObject.GetComponent<AudioSource> ().volume -= 0.2f;
        yield return new WaitForSeconds (2f);
        gameObject.GetComponent<AudioSource> ().volume -= 0.2f;
        yield return new WaitForSeconds (2f);
        gameObject.GetComponent<AudioSource> ().volume -= 0.2f;
    }
}
