/*
 * Measures request/reply delays per message id and reports slow ones to the server. PushSendTime
 * queues each outgoing request under its message id; CalDelayTime, given the reply's index and
 * receive time, turns the matching entry's send time into the elapsed time and moves it to a
 * result queue. Each Update, once loading is over, takes one result and sends a PushClientDelayCmd
 * only when its delay is above 100 and below 2000. The other Send methods fill the shared command
 * object and send it directly, and Clear empties everything and drops the singleton reference.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

namespace RalveRix
{
    ///<summary>
    ///延迟统计
    /// </summary>
    public class NetDelayCount:SingletonO<NetDelayCount>
    {
        /// <summary>
        /// Results at or below this are dropped without being reported.
        /// </summary>
        private const ulong maxDelayTime = 100;//定义最大延时时间
        /// <summary>
        /// Update skips results at or above this; e.g. 50 and 2500 are dropped while 150 is sent.
        /// </summary>
        private const ulong upperLimitTime = 2000;//定义最大上限时间
        public class Param
        {
            public int index;//发送序号
            public ulong sendTime;//发送时间
            public int msgId;//小消息号
            public ulong mID;//角色ID

            public Param(int index, ulong sendTime, int msgId,ulong mID)
            {
                this.index = index;
                this.sendTime = sendTime;
                this.msgId = msgId;
                this.mID = mID;
            }
            public Param()
            {
            }

            public override string ToString()
            {
                // After CalDelayTime, sendTime holds the measured delay, which is why it is
                // printed as the delay.
                string detail = string.Format("delay: {0}, 小消息号: {1}", sendTime, (SceneUserParam)msgId);
                return detail;
            }
        }

        private Queue<Param> delayBuffQue;//延时缓存队列
        /// <summary>
        /// Each message id has its own FIFO queue, so indices from different messages never match
        /// each other.
        /// </summary>
        private Dictionary<uint,Queue<Param>> sendBuffQueDic;//发送请求缓存队列
        private Param delayParam;
        private PushClientDelayCmd clientDelayCmd = new PushClientDelayCmd();
        
        //构造函数
        public NetDelayCount()
        {
            delayBuffQue = new Queue<Param>();
            sendBuffQueDic = new Dictionary<uint, Queue<Param>>();
        }
        /// <summary>
        /// 发送请求时间
        /// </summary>
        public bool PushSendTime(int index,ulong sendTime,int msgId,ulong mId)
        {
            if(sendBuffQueDic == null)
            {
                sendBuffQueDic = new Dictionary<uint, Queue<Param>>();
            }
            if (!sendBuffQueDic.ContainsKey((uint)msgId))
            {
                sendBuffQueDic.Add((uint)msgId, new Queue<Param>());
            }
            sendBuffQueDic[(uint)msgId].Enqueue(new Param(index, sendTime, msgId,mId));
            return true;
        }
        /// <summary>
        /// 计算得出延时
        /// </summary>
        public bool CalDelayTime(int index,ulong revTime,int msgId)
        {
            if(sendBuffQueDic == null)
            {
                sendBuffQueDic = new Dictionary<uint, Queue<Param>>();
            }
            if(delayBuffQue == null)
            {
                delayBuffQue = new Queue<Param>();
            }
            if (!sendBuffQueDic.ContainsKey((uint)msgId))
            {
                return false;
            }
            if (sendBuffQueDic[(uint)msgId] == null)
            {
                return false;
            }
            // Entries older than the match are discarded: with queued indices 3, 4, 5 and a reply
            // index of 4, entry 3 is dropped, 4 is measured and 5 stays. With no match the queue
            // is emptied and true is still returned.
            while (sendBuffQueDic[(uint)msgId].Count != 0)
            {
                Param item = sendBuffQueDic[(uint)msgId].Dequeue();
                if(item.index == index)
                {
                    // The field is reused to hold the elapsed time; both times are unsigned, so a
                    // receive time earlier than the send time wraps to a huge value in an
                    // unchecked context, which Update's upper limit then filters out.
                    item.sendTime = revTime - item.sendTime;
                    delayBuffQue.Enqueue(item);
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// 队列取出时间
        /// </summary>
        public bool DelayQuePeek(ref Param delayTime)
        {
            if(delayBuffQue == null)
            {
                return false;
            }
            if (delayBuffQue.Count != 0)
            {
                delayTime = delayBuffQue.Dequeue();
                if (delayTime.sendTime > maxDelayTime)
                {
                    return true;
                }
            }
            return false;
        }

        public void Update()
        {
            if (ApplicationHelper.isLoadOver)
            {
                // At most one result is handled per call, so a burst of replies is reported over
                // several updates.
                if (DelayQuePeek(ref delayParam) && delayParam.sendTime < upperLimitTime)
                {
                    //打包发送
                    clientDelayCmd.charid = delayParam.mID;
                    clientDelayCmd.sceneid = 0;
                    clientDelayCmd.state = (uint)delayParam.msgId;
                    clientDelayCmd.delay = delayParam.sendTime;
                    clientDelayCmd.detail = string.Empty;
                    SingletonO<NetClient>.Instance.Client_SendCommand<PushClientDelayCmd>((uint)Command.SCENE_USER_PROTOCMD, (uint)SceneUserParam.PUSH_CLIENT_DELAY_CMD,clientDelayCmd,false);
                }
            }
        }

        public void SendFrameDelayData(ulong mCharid,uint mSceneid,uint mState,ulong mDelay)
        {
            if (ApplicationHelper.isLoadOver)
            {
                clientDelayCmd.charid = mCharid;
                clientDelayCmd.sceneid = mSceneid;
                clientDelayCmd.state = mState;
                clientDelayCmd.delay = mDelay;
                clientDelayCmd.detail = string.Empty;
                SingletonO<NetClient>.Instance.Client_SendCommand<PushClientDelayCmd>((uint)Command.SCENE_USER_PROTOCMD, (uint)SceneUserParam.PUSH_CLIENT_DELAY_CMD, clientDelayCmd, false);
            }
        }

        /// <summary>
        /// Sends a text-only report with all numeric fields zeroed, and unlike the other senders
        /// does not wait for loading to finish.
        /// </summary>
        public void SendSystemDelayData(string mDetail)
        {
            clientDelayCmd.charid = 0;
            clientDelayCmd.sceneid = 0;
            clientDelayCmd.state = 0;
            clientDelayCmd.delay = 0;
            clientDelayCmd.detail = mDetail;
            SingletonO<NetClient>.Instance.Client_SendCommand<PushClientDelayCmd>((uint)Command.SCENE_USER_PROTOCMD, (uint)SceneUserParam.PUSH_CLIENT_DELAY_CMD, clientDelayCmd, false);
        }

        public void SendHeartBeatAtOnce(ServerHeartbeatToClientCmd cmd)
        {
            if(ApplicationHelper.isLoadOver)
            {
                // Sends the given heartbeat command immediately rather than queuing it.
                SingletonO<NetClient>.Instance.Client_SendCommand<ServerHeartbeatToClientCmd>((uint)Command.SCENE_USER_PROTOCMD,(uint)SceneUserParam.SERVER_HEARTBEAT_TO_CLIENT_CMD,cmd,false);
            }
        }

        public void Clear()
        {
            if (delayBuffQue != null)
            {
                delayBuffQue.Clear();
                delayBuffQue = null;
            }
            if (sendBuffQueDic != null)
            {
                sendBuffQueDic.Clear();
                sendBuffQueDic = null;
            }
            delayParam = null;
            clientDelayCmd = null;
            // Clearing _instance drops the singleton's reference; clientDelayCmd is also null now,
            // so the Send methods need a new instance.
            _instance = null;
        }
    }
}
