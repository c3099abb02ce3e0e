using UnityEngine;

/// <summary>
/// Sits on the water point's trigger and fills the water gauge while the truck stays in it.
/// </summary>
public class WaterPointPicker : MonoBehaviour
{
    private static WaterPointPicker instance;
    public static WaterPointPicker Instance
    {
        get { return instance; }
    }
    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Runs every physics step while a collider stays inside; only the truck's trigger takes on
    /// water, 0.2 a step.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "BusTrigger")
        {
            guiScript.GameMangInstance.WaterSlider.value += 0.2f;
        }
    }
}
