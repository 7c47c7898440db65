/*
 * Keeps a stack of open popups and a list of cached popup instances for reuse. GetPopup hands out
 * a cached instance of the requested type and removes it from the list while it is in use;
 * otherwise it instantiates a prefab from Resources/Popups and marks it Disposable.
 * PushNavigationItem saves the current top and opens the new item, and PopNavigationItem closes
 * the top, returns cached items to the list and reopens the item below. The Escape key pops the
 * top popup or, when nothing is open, shows an exit confirmation.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RensaVia.CentrilizedManager
{
    public sealed class PopupNavigationController : HyperToolManager
    {
        private const string PopupPath = "Popups/";

        [SerializeField] private List<NavigationItem> _cachedPopups;
        [SerializeField] private Stack<NavigationItem> _navigationStack = new Stack<NavigationItem>();

        Canvas _canv;

        public override void Init()
        {
            // Init has to run before cached popups are handed out, so that each one carries the
            // Cached type and a reference to this controller.
            for (int i = 0; i < _cachedPopups.Count; i++)
            {
                _cachedPopups[i].memoryType = MemoryPopupType.Cached;
                _cachedPopups[i].controller = this;
            }
            _canv = FindObjectOfType<Canvas>();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_navigationStack.Count > 0)
                    PopNavigationItem();
                else
                {
                    // Loaded by the GameObject name AppExitPopup. Accepting quits the app, and
                    // cancelling pops the popup off the stack.
                    ConfirmationPopup popup = (ConfirmationPopup)GetPopup<ConfirmationPopup>("AppExitPopup");
                    if (popup != null)
                    {
                        popup.SetOnAccept(Application.Quit);
                        popup.SetOnCancel(PopNavigationItem);
                        PushNavigationItem(popup);
                    }
                }
            }
        }

        public NavigationItem GetPopup<T>() where T : NavigationItem
        {
            // Matches the exact runtime type, so a ConfirmationPopup instance is not returned when
            // T is AlertPopup.
            int index = _cachedPopups.FindIndex(x => x.GetType() == typeof(T));
            if (index != -1)
            {
                T item = (T)_cachedPopups[index];
                _cachedPopups.Remove(item);
                item.gameObject.SetActive(true);
                return item;
            }

            //we dont have one, so we need to instantiate one
            string[] split = typeof(T).ToString().Split('.');
            // Uses the last segment of the type name as the prefab name; for example,
            // RensaVia.CentrilizedManager.ConfirmationPopup becomes Popups/ConfirmationPopup.
            string path = string.Format("{0}{1}", PopupPath, split[split.Length - 1]);

            GameObject go = Resources.Load(path) as GameObject;
            // Returns null when no prefab exists at that path, so callers must check the result,
            // as Update does.
            if (go == null)
                return null;
            go = Instantiate(go);

            go.transform.SetParent(transform, false);
            T popup = go.GetComponent<T>();
            // Instantiated popups are Disposable, so they are destroyed after their close
            // animation and never enter the cache.
            popup.memoryType = MemoryPopupType.Disposable;
            popup.controller = this;
            popup.gameObject.SetActive(true);

            return popup;
        }

        public NavigationItem GetPopup<T>(string gameObjectName) where T : NavigationItem
        {
            // Matches both the type and the GameObject name, and the fallback prefab path uses the
            // name instead of the type.
            int index = _cachedPopups.FindIndex(x => x.GetType() == typeof(T) && x.gameObject.name == gameObjectName);
            if (index != -1)
            {
                T item = (T)_cachedPopups[index];
                _cachedPopups.Remove(item);
                item.gameObject.SetActive(true);
                return item;
            }

            //we dont have one, so we need to instantiate one
            string path = string.Format("{0}{1}", PopupPath, gameObjectName);
            GameObject go = Resources.Load(path) as GameObject;
            if (go == null)
                return null;
            go = Instantiate(go);

            go.transform.SetParent(transform, false);
            T popup = go.GetComponent<T>();
            popup.memoryType = MemoryPopupType.Disposable;
            popup.controller = this;
            popup.gameObject.SetActive(true);

            return popup;
        }

        public void PushNavigationItem(NavigationItem item)
        {
            if (_navigationStack.Count > 0)
            {
                NavigationItem current = _navigationStack.Peek();
                // Animates the covered popup out but keeps it active, so it can be reopened when
                // the new item is popped.
                current.Save();
            }

            _navigationStack.Push(item);
            item.Open();
        }

        public void PopNavigationItem()
        {
            if (_navigationStack.Count <= 0)
                return;

            // Ignored while the top item is still animating; for example, a second Escape during
            // the open animation does nothing.
            if (_navigationStack.Peek().animating)
                return;

            NavigationItem item = _navigationStack.Pop();

            if (item.memoryType == MemoryPopupType.Cached)
            {
                // Cached items go back to the list on pop, so the next GetPopup call can reuse
                // them.
                if (_cachedPopups.Contains(item) == false)
                    _cachedPopups.Add(item);
            }

            item.Close();

            if (_navigationStack.Count > 0)
            {
                NavigationItem current = _navigationStack.Peek();
                // The revealed item was saved when it was covered, so it is animated back in
                // rather than opened fresh.
                current.ReOpen();
            }
        }

        public void CloseAll()
        {
            int index = 0;

            while (_navigationStack.Count > 0)
            {
                NavigationItem item = _navigationStack.Pop();

                // Only the top item plays its close animation. The rest are returned to the cache
                // or destroyed at once, without Close being called.
                if (index == 0)
                    item.Close();

                if (item.memoryType == MemoryPopupType.Cached && _cachedPopups.Contains(item) == false)
                    _cachedPopups.Add(item);
                else
                    Destroy(item.gameObject);

                index++;
            }
        }
    }
}
