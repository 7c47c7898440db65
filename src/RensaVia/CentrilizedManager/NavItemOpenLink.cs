/*
 * When the animator state this behaviour sits on exits, it tells the navigation item passed to
 * SetNavItem that its open animation has finished.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class NavItemOpenLink : StateMachineBehaviour
    {
        NavigationItem item;

        public void SetNavItem(NavigationItem i)
        {
            item = i;
        }

        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (item != null)
                item.OnOpenAnimationEnds();
        }
    }
}
