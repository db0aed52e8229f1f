using System;
using MyProtoClasses;

/// <summary>
/// The save got from the server and the player's choice between it and the local one.
/// </summary>
public class ServerSaveInfo
{
	public bool isSavedDataGot; //ответ сервера на запрос сейва получен
	public bool isNeedToSelectSave; //на сервере кролов больше - игрок должен выбрать сейв
	public bool isUseServerChanges; //игрок выбрал серверный сейв
	public TMsg_SavedData serverSavedData;
	public Action onNeedSelectSave;
}
