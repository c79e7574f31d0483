/*
 * Each frame, builds a color from three slider values, shows it on this object's Image, and writes
 * it to the material chosen by curObj.
 */
using UnityEngine;
using UnityEngine.UI;
public class ColorPicket : MonoBehaviour
{
   public Slider _red;
   public Slider _green;
   public Slider _blue;
   public Color NewColor;
   public Material[] matsToColor;
    public int curObj;
   // Use this for initialization
   void Start()
    {
        
   }

    // Update is called once per frame
    
   void Update()
   {
        NewColor = new Color(_red.value, _green.value, _blue.value, 255);
        GetComponent<Image>().color = NewColor;
        ApplyColor();
   }
   void ApplyColor()
    {
        // curObj must be a valid index into matsToColor, otherwise this throws every frame.
        matsToColor[curObj].color = NewColor;
    }
   
}
