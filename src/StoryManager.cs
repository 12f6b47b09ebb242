/*
 * Plays the intro story as a typewriter effect. Each passage is revealed one character every 0.1
 * seconds with a typing sound, and then the matching Next button appears. Next_Story1 to
 * Next_Story3 load the next passage, set story and restart the coroutine. Next_Story4 or
 * Skip_button hand over to the tutorial panel and deactivate this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoryManager : MonoBehaviour
{
    public Text storyText;
    public GameObject Next_Button1;
    public GameObject Next_Button2;
    public GameObject Next_Button3;
    public GameObject Next_Button4;
    public GameObject GameManager;
    public GameObject TutorialPanel;
    public GameObject StartPanel;
    /// <summary>
    /// Index of the current passage, 0 to 3; storyStart uses it to pick which Next button to show.
    /// </summary>
    private int story;
    protected string storysave = "Hundreds of years of war between the Asmodians and the human race, humans have maintained their balance by developing excellent equipment and body Enchant potions to prevent powerful Asmodians.";
    protected string storyPrint = string.Empty;

    void OnEnable()
    {
        // Neither the passage text nor the story index is reset here, so enabling the object again
        // replays whichever passage was last loaded.
        StartCoroutine("storyStart");
        StartPanel.SetActive(false);
    }

    IEnumerator storyStart()
    {
        // Cleared so the new passage types from an empty string instead of appending to the
        // previous one; at 0.1 s per character, a 200-character passage takes about 20 seconds.
        storyPrint = string.Empty;
        SoundManager.Instance.PlaySound("typing");

        for (int i = 0; i < storysave.Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            storyPrint += (storysave[i]);
            storyText.text = storyPrint;

        }

        // A button appears only after typing ends, so a Next handler never starts a second
        // coroutine while one is still typing.
        switch (story)
        {
            case 0:
                Next_Button1.SetActive(true);
                break;
            case 1:
                Next_Button2.SetActive(true);
                break;
            case 2:
                Next_Button3.SetActive(true);
                break;
            case 3:
                Next_Button4.SetActive(true);
                break;
        }
        SoundManager.Instance.StopSound("typing");
    }

    public void Next_Story1()
    {
        SoundManager.Instance.PlaySound("button");
        storysave = "However, the balance began to break with the appearance of the two monarchs. The two monarchs eventually dominated humans by disabling their equipment and enchant potions with their own abilities. ";
        story = 1;
        StartCoroutine("storyStart");
        Next_Button1.SetActive(false);
    }

    public void Next_Story2()
    {
        SoundManager.Instance.PlaySound("button");
        storysave = "But ... \nThe two devils, who were good at it, came to victory and started fighting each other to occupy more of them, hiding in the two towers of their azit, \n\nHumans got a chance.";
        story = 2;
        StartCoroutine("storyStart");
        Next_Button2.SetActive(false);
    }

    public void Next_Story3()
    {
        SoundManager.Instance.PlaySound("button");
        storysave = "I thought that if one of the two princes did not join forces, they would be able to defeat the Devil if they could attack it first. \nAnd to do this, each of the Guild's heros will step up to two towers with enchantments it started.";
        story = 3;
        StartCoroutine("storyStart");
        Next_Button3.SetActive(false);
    }

    public void Next_Story4()
    {
        SoundManager.Instance.PlaySound("button");
        TutorialPanel.SetActive(true);
        Next_Button4.SetActive(false);
        gameObject.SetActive(false);
    }

    public void Skip_button()
    {
        // Deactivating the GameObject below stops the running coroutine before it reaches its own
        // StopSound call, so the typing sound is stopped here first.
        SoundManager.Instance.StopSound("typing");
        SoundManager.Instance.PlaySound("button");
        TutorialPanel.SetActive(true);
        gameObject.SetActive(false);
    }
}
