/*
 * Moves a player along the x axis toward where the user taps, and shows a typed message near a
 * tapped object named "zombie_frame". Each tap raycasts from the main camera. The hit point sets a
 * target x, and the player's x scale is flipped so it faces that way. A single tap moves slowly
 * and records the tapped object; a double tap moves faster. FixedUpdate steps the player toward
 * the target every physics frame and starts PlayText once the player reaches the target beside
 * that object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Touch_move : MonoBehaviour
{
    public GameObject player;
    /// <summary>
    /// Target the player moves toward; only x changes on taps, y and z stay as read in Start.
    /// </summary>
    public Vector3 pos;
    public float speed;
    public GameObject object1 ;

    public GameObject  text_frame;
    public string st;
    public Text txt;
    /// <summary>
    /// True while the message plays, so FixedUpdate does not start PlayText again.
    /// </summary>
    public bool a;
    void Start()
    {
        pos=player.transform.position;
    }

    /// <summary>
    /// Appends one character of st every half second, then clears the text, hides the frame and
    /// resets the flag and tapped object.
    /// </summary>
    IEnumerator PlayText()
    {
        foreach (char c in st)
        {
            txt.text +=c;
            yield return new WaitForSeconds(.5f);
        }
         if(txt.text.Length == st.Length)
         
         {
             a=false;
             object1=null;
             txt.text=string.Empty;
            text_frame.SetActive(false);
         }
            print("alex");
    }
   void FixedUpdate()
    {
         
         if(object1 && !a)
         {
            if(object1.name=="zombie_frame")
            {
                st="hello alex";
                txt.text=string.Empty;

                // Exact float equality can hold because MoveTowards returns the target itself once
                // it is within one step.
                if(player.transform.position.x == pos.x)
                {
                    text_frame.SetActive(true);
                    StartCoroutine("PlayText");
                    a=true;
                }

            }
         }
         if(Input.touchCount==1)
         {
            if(Input.GetTouch(0).tapCount==1)
            {
                speed=0.06f;
       Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                 object1= hit.collider.gameObject ;
                 // Stops 2 units short on the player's side: a hit at x 10 gives 8 with the player
                 // at 3, or 12 with the player at 15.
                 if(hit.point.x < player.transform.position.x)
                 {
                     pos=new Vector3(hit.point.x+2,pos.y,pos.z);
                 }
                 else
                 {
                     pos=new Vector3(hit.point.x-2,pos.y,pos.z);
                 }

                 if(player.transform.position.x>pos.x)
                     {
                         player.transform.localScale= new Vector3(-1.597f,player.transform.localScale.y,player.transform.localScale.z);
                     }
                     else
                     {
                     player.transform.localScale= new Vector3(1.597f,player.transform.localScale.y,player.transform.localScale.z);
                     } 
            }

             
            }
            // Unlike a single tap, this leaves object1 unchanged.
            if(Input.GetTouch(0).tapCount==2)
            {

                speed=0.16f;
       Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                print(hit.point); 
                if(hit.point.x < player.transform.position.x)
                 {
                     pos=new Vector3(hit.point.x+2,pos.y,pos.z);
                 }
                 else
                 {
                     pos=new Vector3(hit.point.x-2,pos.y,pos.z);
                 }
                 if(player.transform.position.x>pos.x)
                     {
                         player.transform.localScale= new Vector3(-1.597f,player.transform.localScale.y,player.transform.localScale.z);
                     }
                     else
                     {
                     player.transform.localScale= new Vector3(1.597f,player.transform.localScale.y,player.transform.localScale.z);
                     }
            }
            }

         }
        // Moves at most speed units per physics step.
        player.transform.position = Vector3.MoveTowards(player.transform.position,pos,speed);
    
    }
}
