/*
 * Drives a CanvasGroup's alpha each frame according to the string XFaderState: alpha falls in the
 * two fade-in states and rises in XFadeOut, while fadetimer gates when each fade runs. Any other
 * state, such as "X", which each fade sets when it ends, leaves alpha alone. XMainMenu starts
 * XFadeOut with fadetimer 0.01, then waits two seconds before loading a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Random = UnityEngine.Random;



public class XFader : MonoBehaviour {


    public float fadetimer;
    public string XFaderState;
    public GameObject XF;



    // Use this for initialization
    void Start () {
    

    }
	
	// Update is called once per frame
	void Update () {
        // Once fadetimer is at or below zero, XF is hidden on every frame and the timer keeps
        // falling.
        if (fadetimer <= 0)
        { fadetimer -= Time.deltaTime;
            
            XF.SetActive(false);
        }
	switch (XFaderState)
        {
            

            case "XFadeIn":
              
                if (fadetimer > 0)
                {
                    
                    // Losing half a unit per second, a fully opaque group reaches the 0.05 cutoff
                    // after about 1.9 seconds.
                    GetComponent<CanvasGroup>().alpha = GetComponent<CanvasGroup>().alpha - Time.deltaTime / 2.0f;
                    if (GetComponent<CanvasGroup>().alpha<=0.05f) { XFaderState = "X";
                        
                        XF.SetActive(false); }
                }

                    break;
            case "XFadeInSlow":

                    if(fadetimer == 3.1f) { StartCoroutine(XWait4Me()); }

                if (fadetimer > 0 && fadetimer <= 3.0f)
                    {
                        // At a quarter unit per second, this fade takes about 3.8 seconds from
                        // full alpha to 0.05.
                        GetComponent<CanvasGroup>().alpha = GetComponent<CanvasGroup>().alpha - Time.deltaTime / 4.0f;
                        if (GetComponent<CanvasGroup>().alpha <= 0.05f)
                        {
                            XFaderState = "X";
                            
                            XF.SetActive(false);

                        }
                     if(GetComponent<CanvasGroup>().alpha <= 0.8f)
                     { 
                     if (GameObject.Find("XLoadingIndicator")){GameObject.Find("XLoadingIndicator").SetActive(false); }
                     }

                }

                    break;

                case "XFadeOut":
                
                    if (fadetimer < 2)
                    {
                        // Half a unit per second takes alpha from 0 to 1 in two seconds.
                        GetComponent<CanvasGroup>().alpha = GetComponent<CanvasGroup>().alpha + Time.deltaTime / 2.0f;
                        if (GetComponent<CanvasGroup>().alpha == 1)
                    { XFaderState = "X";
                        
                    }
                    }
               
               

             
                break;

                
           
        
            }

    }

    IEnumerator XWait4Me()
    {


        yield return new WaitForSeconds(1f);
        fadetimer = 3f;
        

    }


}
