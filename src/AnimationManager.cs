/*
 * Turns the gear slider's value into an Animator trigger and a matching gear label, so one UI
 * slider drives both the gearbox animation and the on-screen readout. SetAnimation is meant to run
 * from the slider's change event, and it relies on Start having already cached the Animator on
 * this same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationManager : MonoBehaviour
{
    [SerializeField] Slider gearSlider;
    [SerializeField] Text modeText;

    Animator gearAnimator;
    int sliderValue;

    public void SetAnimation() //triggered by the slider value, triggers corresponding animation state, sets mode text correspondingly
    {
        // Convert.ToInt32 rounds the float to the nearest integer, with halves going to the even
        // number: 2.6 becomes 3 and fires "Gear3". A whole-number slider already gives integral
        // values.
        sliderValue = System.Convert.ToInt32(gearSlider.value);

        if (sliderValue == 0)
        {
            gearAnimator.SetTrigger("GearN");
            modeText.text = "N";
        }
        else if (sliderValue == 1)
        {
            gearAnimator.SetTrigger("Gear1");
            modeText.text = "1";
        }
        else if (sliderValue == 2)
        {
            gearAnimator.SetTrigger("Gear2");
            modeText.text = "2";
        }
        else if (sliderValue == 3)
        {
            gearAnimator.SetTrigger("Gear3");
            modeText.text = "3";
        }
        else if (sliderValue == 4)
        {
            gearAnimator.SetTrigger("Gear4");
            modeText.text = "4";
        }
        else if (sliderValue == 5)
        {
            gearAnimator.SetTrigger("Gear5");
            modeText.text = "5";
        }
        else if (sliderValue == 6)
        {
            gearAnimator.SetTrigger("Gear6");
            modeText.text = "6";
        }
        else if (sliderValue == 7)
        {
            gearAnimator.SetTrigger("Gear7");
            modeText.text = "7";
        }
        else if (sliderValue == -1)
        {
            gearAnimator.SetTrigger("GearR");
            modeText.text = "R";
        }
        else
        {
            // A value outside -1..7 fires no trigger and leaves the previous label showing; only
            // this warning is logged.
            Debug.LogWarning("GEARS ANIMATOR ERROR, sliderValue not valid");
        }
    }


    private void Start()
    {
        // Cached once here; the Animator must sit on the same GameObject as this script.
        gearAnimator = GetComponent<Animator>();
    }
}
