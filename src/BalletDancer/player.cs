/*
 * Toggles two animator bools, "girar" and "rodar", so at most one of them is true after any of the
 * three calls. Gira clears "rodar" and turns "girar" on. Para clears both. Rodar clears "girar"
 * and flips "rodar".
 */
using UnityEngine;

namespace BalletDancer
{
    public class player : MonoBehaviour
    {
        public Animator anim;

        public bool teste;
        // Start is called before the first frame update
        void Start()
        {
            anim = GetComponent<Animator>();
        }
        public void Gira()
        {
            anim.SetBool("rodar", false);

            if (!anim.GetBool("girar") && !anim.GetBool("rodar"))
            {
                anim.SetBool("girar", true);
            }
        }
        public void Para()
        {
            anim.SetBool("rodar", false);

            if (anim.GetBool("girar"))
            {
                anim.SetBool("girar", false);
            }
        }
        public void Rodar()
        {
            anim.SetBool("girar", false);

            // "girar" was just cleared, so this depends only on "rodar": false becomes true and
            // true becomes false. Two Rodar calls in a row leave it off.
            if (!anim.GetBool("rodar") && !anim.GetBool("girar"))
            {
                anim.SetBool("rodar", true);
                
            }
            else if (anim.GetBool("rodar") && !anim.GetBool("girar"))
            {
                anim.SetBool("rodar", false);
               
            }
                
        }
    }
}
