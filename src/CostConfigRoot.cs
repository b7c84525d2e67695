using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using ClockStone;
using GameLib.NotificationCenter;
using Object = UnityEngine.Object;
using Google.Protobuf;
using Google.Protobuf.Reflection;

public sealed class CostConfigRoot : Google.Protobuf.IMessage<CostConfigRoot>
{
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => throw new NotImplementedException();
    public static MessageParser<CostConfigRoot> Parser { get; set; }
    public void MergeFrom(CostConfigRoot message) { throw new NotImplementedException(); }
    public void MergeFrom(CodedInputStream input) { throw new NotImplementedException(); }
    public void WriteTo(CodedOutputStream output) { throw new NotImplementedException(); }
    public int CalculateSize() { throw new NotImplementedException(); }
    public CostConfigRoot Clone() { throw new NotImplementedException(); }
    public bool Equals(CostConfigRoot other) { throw new NotImplementedException(); }
}
