/*
 * Animator state behaviour that calls its NavigationItem's OnCloseAnimationEnds when the state it
 * is attached to exits. The item is assigned in NavigationItem.OnEnable, and the call is skipped
 * while none is set.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class NavItemCloseLink : StateMachineBehaviour
    {
        NavigationItem item;

        public void SetNavItem(NavigationItem i)
        {
            item = i;
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (item != null)
                item.OnCloseAnimationEnds();
        }
    }
}
