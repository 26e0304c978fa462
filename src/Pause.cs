/*
 * Runs the in-game pause menu and a sound toggle on the same object as the Save,
 * SmoothCameraFollow and LevelLoader components. Start hides the panel, applies the saved sound
 * choice, and reads the Save component's Sound field: 1 means muted. Escape or PauseSH opens and
 * closes the panel and freezes or resumes time. Every frame, Update applies the current sound flag
 * to each AudioSource tagged "Audio".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Pause : MonoBehaviour
{
	private GameObject PausePanel;
	private GameObject SoundText;
	public GameObject Controls;

	bool Once = false;
	bool Sound = true;

	void Start()
    {
		PausePanel = GameObject.Find("Pause");
		SoundText = GameObject.Find("SoundText");

		// The panel stays active but scaled to zero, so it is invisible until HidePause
		// deactivates it and restores its scale.
		PausePanel.GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);

        if (gameObject.GetComponent<Save>().Sound == 1)
        {
            SoundS();
        }
        StartCoroutine(HidePause());
	}

	IEnumerator HidePause()
    {
		yield return new WaitForSeconds(0.5f);
        PausePanel.SetActive(false);
		PausePanel.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
	}
		
	public void Restart()
    {
        // Pausing sets timeScale to 0, and that value carries over into the reloaded scene, so it
        // is reset first.
        Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void PauseSH()
    {
		// Unpausing is always allowed, but pausing only happens once SmoothCameraFollow reports
		// LevelStart.
		if (PausePanel.active)
        {
			PausePanel.active = false;
			Controls.SetActive(true);
			Time.timeScale = 1f;
		}
        else if (gameObject.GetComponent<SmoothCameraFollow>().LevelStart)
        {
			PausePanel.active = true;
			Controls.SetActive(false);
			Time.timeScale = 0f;
		}
	}

    public void BackToMenu()
    {
        Time.timeScale = 1f;
        StartCoroutine(gameObject.GetComponent<LevelLoader>().MenuCoroutine());
    }

    public void SoundS()
    {
        // Each call flips the flag and stores the opposite code in Save: on becomes 0, off becomes
        // 1. SaveON marks it for saving.
        if (!Sound)
        {
            SoundText.GetComponent<Text>().text = "Sound: on";
            Sound = true;
            gameObject.GetComponent<Save>().Sound = 0;
            gameObject.GetComponent<Save>().SaveON = true;
        }
        else
        {
            SoundText.GetComponent<Text>().text = "Sound: off";
            Sound = false;
            gameObject.GetComponent<Save>().Sound = 1;
            gameObject.GetComponent<Save>().SaveON = true;
        }
    }

	void Update()
    {
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PauseSH();

        }
        // The lookup runs every frame, so audio objects created later also follow the current
        // setting.
        if (Sound)
        {
            GameObject[] Audios = GameObject.FindGameObjectsWithTag("Audio");
            foreach (GameObject Audio in Audios)
            {
                Audio.GetComponent<AudioSource>().mute = false;
            }
        }
        else
        {
            GameObject[] Audios = GameObject.FindGameObjectsWithTag("Audio");
            foreach (GameObject Audio in Audios)
            {
                Audio.GetComponent<AudioSource>().mute = true;
            }

        }
    }
}
