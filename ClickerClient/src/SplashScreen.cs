using MyProtoClasses;
using UnityEngine;

/// <summary>
/// Скрытие сплеша через несколько кадров после начала загрузки сцены
/// </summary>
public class SplashScreen : MonoBehaviour
{
	private int frames = 0;

	/// <summary>
	/// Runs one step per frame: the counter only grows, so each case fires once, in order, and
	/// frames after 11 match nothing.
	/// </summary>
	void Update()
	{
		frames++;
		switch (frames)
		{
			//пропускаем все кроме нужных кадров
			case 1:
			case 2:
				break;

			case 3:
				Resources.UnloadUnusedAssets();
				break;

			//сохраняем данные на диск
			case 4:
				// Skipped while the app counts as hidden too long; case 7 clears that flag after
				// reloading.
				if (!Root.Instance.IsTooLongTimeAppHided)
					Root.SaveData(false);
				break;

			case 5:
				break;


			// Reload runs at frame 6, one frame before the ReInit and load at frame 7.
			case 6:
				//если слишком долго были открыты - перезагрузка
				if (ClickerClient.MainBase.Instance != null &&
					ClickerClient.MainBase.Instance.IsNeedToReInit)
					ClickerClient.MainBase.Instance.Reload();
				break;

			case 7:
				//если долго была открыта -загружаем сейв с сервера
				if (Root.Instance.serverSaveInfo.isSavedDataGot &&
					Root.Instance.serverSaveInfo.isUseServerChanges &&
					Root.Instance.serverSaveInfo.serverSavedData != null &&
					Root.Instance.serverSaveInfo.isNeedToSelectSave)
				{
					TMsg_SavedData serverSavedData = Root.Instance.serverSaveInfo.serverSavedData;
					Root.Instance.ReInit();
					Root.LoadData(serverSavedData);
					Root.Instance.IsTooLongTimeAppHided = false;
					Root.SaveData(false);
				}
				else
				{
					Root.Instance.ReInit();
					Root.LoadDataFromDisc();
				}

				// Cleared on both branches, so the next pass through this screen saves again at
				// frame 4.
				Root.Instance.IsTooLongTimeAppHided = false;
				break;

			case 8:
			case 9:
			case 10:
				break;

			case 11:
				Root.Instance.LoadLevelScene("Main");
				break;
		}
	}
}
