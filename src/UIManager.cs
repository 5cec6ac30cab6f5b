/*
 * Connects the viewer's UI controls to the scene. Two sliders rotate the car model and the HDRI
 * sky. Two toggles show or hide the labels and swap each listed model's material for a blank one.
 * Start saves every model's material so the materials toggle can later restore them by index. The
 * slider handlers store each value in a property before applying it.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    [Header("References")]
    [SerializeField] Transform model;
    [SerializeField] Volume volume;
    [SerializeField] Slider modelRotationSlider;
    [SerializeField] Slider hdriRotationSlider;
    [SerializeField] Toggle labelToggle;
    [SerializeField] GameObject labels;
    [SerializeField] Toggle materialsToggle;
    [SerializeField] Material blankMat;
    /// <summary>
    /// Originals captured in Start, in the same order as models, with fixed room for 30 entries.
    /// </summary>
    Material[] materials = new Material[30];
    HDRISky hdrisky;
    [SerializeField] GameObject[] models;

    //Set-Getters
    float _modelRotation;
    public float ModelRotation
    {
        get { return _modelRotation; }
        set { _modelRotation = value; }
    }

    float _hdriRotation;
    public float HDRIRotation
    {
        get { return _hdriRotation; }
        set { _hdriRotation = value; }
    }

    public void ModelRotationSet() //Attached to slider
    {
        ModelRotation = modelRotationSlider.value;
        RotateModel();
    }

    public void RotateModel() //Rotate model from slider
    {
        // Sets an absolute angle around the Y axis and resets X and Z to 0; a slider value of 90
        // turns the model a quarter turn.
        model.eulerAngles = new Vector3(0, ModelRotation, 0);
    }

    public void HDRIRotationSet() //Attached to slider
    {
        HDRIRotation = hdriRotationSlider.value;
        RotateHDRI();
    }

    public void RotateHDRI() //Rotate Sky from slider
    {
        // The HDRISky override is fetched from the volume profile on every call, and its rotation
        // is then set to the stored slider value.
        volume.profile.TryGet<HDRISky>(out hdrisky);
        hdrisky.rotation.value = HDRIRotation;
    }

    public void ToggleLabels() //show or hide labels for components on car
    {
        if(labelToggle.isOn == true)
        {
            labels.SetActive(true);
        }
        else
        {
            labels.SetActive(false);
        }
    }

    public void ToggleMaterials() //same but for materials
    {
        if(materialsToggle.isOn == true)
        {
            foreach (GameObject mod in models)
            {
                // Every model gets the same shared blank material in place of its own.
                mod.GetComponent<Renderer>().material = blankMat;
            }
        }
        else
        {
            for (int i = 0; i < models.Length; i++)
            {
                // Restores by index, so models must keep the order they had when Start captured
                // them.
                models[i].GetComponent<Renderer>().material = materials[i];
            }
        }
    }

    public void QuitGame() //quit game
    {
        Debug.Log("Quitting game.");
        Application.Quit();
    }


    private void Start()
    {
        for (int i = 0; i < models.Length; i++)
        {
            // Reading .material makes Unity give each renderer its own material instance, and that
            // instance is what the toggle later restores.
            materials[i] = models[i].GetComponent<Renderer>().material;
        }
    }

    private void Update()
    {
        
    }
}
