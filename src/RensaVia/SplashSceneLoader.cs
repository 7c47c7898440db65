/*
 * Plays the splash sound, and when LoadGame is called, loads build scene 1 additively behind the
 * splash while animating the splash away. With a title image, the longer routine shrinks the logo,
 * fades the color screen, shows progress, activates the scene, fades the title, merges the scenes
 * and destroys the splash's parent. Without one, a shorter routine loads the scene, shrinks the
 * logo and fades the screen. allowSceneActivation stays false until the animations allow it, so
 * the new scene cannot appear early.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace RensaVia {

    [RequireComponent(typeof(Image))]
    public class SplashSceneLoader : MonoBehaviour
    {
        public AudioSource SplashSource;
        public Image colorScreen;
        public CanvasGroup gameSplashImage;
        public Image progressBar;
        public GameObject progressBG;

        Image _logoRenderer;
        Image LogoRenderer
        {
            get
            {
                if (_logoRenderer == null)
                {
                    _logoRenderer = GetComponent<Image>();
                }
                return _logoRenderer;
            }
        }

        void Start()
        {
            if (SplashSource != null) {
                // The sound plays unless a stored music level exists and equals 0. With no stored
                // value it plays by default.
                if (PlayerPrefs.HasKey("MUSIC_LEVEL"))
                {
                    if (PlayerPrefs.GetFloat("MUSIC_LEVEL") != 0)
                    {
                        SplashSource.PlayOneShot(SplashSource.clip);
                    }
                }
                else
                {
                    SplashSource.PlayOneShot(SplashSource.clip);
                }
            }
        }

        public void LoadGame()
        {
            int lastRoomCleared = 1;
            if (lastRoomCleared >= 0)
            {
                // LastRoom is written as 1 before every load.
                PlayerPrefs.SetInt("LastRoom", lastRoomCleared);
            }

            if (gameSplashImage == null)
            {
                StartCoroutine(EmpthyLoadRoutine());
            }
            else { StartCoroutine(GameLoadRoutine()); }
        }

        IEnumerator GameLoadRoutine()
        {
            float GameTitleShownTime = 0;
            float FixedLerpValue = 0;

            var op = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(1, UnityEngine.SceneManagement.LoadSceneMode.Additive);
            // While activation is held back, Unity stops the load at progress 0.9, which is why
            // the waits below loop until 0.9 rather than 1.
            op.allowSceneActivation = false;
            yield return new WaitForSeconds(0.6f);

            gameSplashImage.gameObject.SetActive(true);
            LogoRenderer.transform.localScale = new Vector3(1.08f, 1.08f, 1.08f);

            yield return new WaitForSeconds(0.1f);
            // Each fixed step moves the scale toward zero by a growing fraction (0.1, 0.2, and so
            // on), so the logo reaches zero by about the tenth step.
            while (FixedLerpValue <= 1)
            {
                FixedLerpValue += 0.1f;
                LogoRenderer.transform.localScale = Vector3.Lerp(LogoRenderer.transform.localScale, Vector3.zero, FixedLerpValue);
                yield return new WaitForFixedUpdate();
            }
            while (colorScreen.color.a > 0)
            {
                colorScreen.color = new Color(colorScreen.color.r, colorScreen.color.g, colorScreen.color.b, colorScreen.color.a - 0.1f);
                yield return new WaitForFixedUpdate();
            }

            GameTitleShownTime = Time.timeSinceLevelLoad;

            while (op.progress < 0.9f)
            {
                progressBar.fillAmount = op.progress;
                yield return null;
            }

            // If less than a second has passed since the fade ended, an extra 0.6 second wait
            // keeps the title on screen a little longer.
            if ((Time.timeSinceLevelLoad - GameTitleShownTime) < 1f)
            {
                yield return new WaitForSeconds(0.6f);
            }

            progressBar.fillAmount = 1f;
            op.allowSceneActivation = true;
            yield return null;

            Destroy(progressBar.gameObject);
            Destroy(progressBG);

            while (gameSplashImage.alpha > 0)
            {
                // Alpha falls by twice the frame time, so the title fades out in about half a
                // second.
                gameSplashImage.alpha -= Time.deltaTime * 2;
                yield return null;
            }

            // Moves the objects of scene 0 into scene 1 and unloads scene 0, so the splash
            // hierarchy now lives in the game scene and is destroyed next.
            UnityEngine.SceneManagement.SceneManager.MergeScenes(UnityEngine.SceneManagement.SceneManager.GetSceneAt(0), UnityEngine.SceneManagement.SceneManager.GetSceneAt(1));
            Destroy(transform.parent.gameObject);
        }

        IEnumerator EmpthyLoadRoutine()
        {
            float FixedLerpValue = 0;

            var op = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(1, UnityEngine.SceneManagement.LoadSceneMode.Additive);
            // LoadSceneAsync returns null when the scene cannot be loaded, and the routine then
            // stops without animating.
            if (op == null)
            {
                yield break;
            }
            op.allowSceneActivation = false;
            while (op.progress < 0.9f)
            {
                Debug.Log(op.progress);
                yield return null;
            }
            while (FixedLerpValue <= 1)
            {
                FixedLerpValue += 0.1f;
                LogoRenderer.transform.localScale = Vector3.Lerp(LogoRenderer.transform.localScale, Vector3.zero, FixedLerpValue);
                yield return new WaitForFixedUpdate();
            }
            // Here activation is allowed before the color fade, so the scene appears while the
            // screen is still clearing. Steps of 0.06 take about 17 fixed steps from full alpha.
            op.allowSceneActivation = true;
            while (colorScreen.color.a > 0)
            {
                colorScreen.color = new Color(colorScreen.color.r, colorScreen.color.g, colorScreen.color.b, colorScreen.color.a - 0.06f);
                yield return new WaitForFixedUpdate();
            }


            yield return new WaitForFixedUpdate();


        }

    }

}
