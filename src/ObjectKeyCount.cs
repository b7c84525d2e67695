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

public sealed class ObjectKeyCount : Google.Protobuf.IMessage<ObjectKeyCount>
{
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => throw new NotImplementedException();
    public static MessageParser<ObjectKeyCount> Parser { get; set; }
    public string Key { get; set; }
    public double Count { get; set; }
    public void MergeFrom(ObjectKeyCount message) { throw new NotImplementedException(); }
    public void MergeFrom(CodedInputStream input) { throw new NotImplementedException(); }
    public void WriteTo(CodedOutputStream output) { throw new NotImplementedException(); }
    public int CalculateSize() { throw new NotImplementedException(); }
    public ObjectKeyCount Clone() { throw new NotImplementedException(); }
    public bool Equals(ObjectKeyCount other) { throw new NotImplementedException(); }
}
