/*
 * Sends a request's bytes to the configured server URL with an asynchronous WebClient upload,
 * blocks the caller until a watcher thread finishes, then returns the parsed reply or null. The
 * watcher polls the result flag until the configured timeout passes; if no result arrived, it
 * marks the timeout and cancels the upload. The watcher and the completion handler share the flags
 * under lock(this), so whichever decides first wins, and a completion after the timeout is
 * discarded.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

using MonoTouch.UIKit;

using Bravilin.App.HTCC.Message;
using Bravilin.App.HTCC.Service;

namespace Bravilin.iApp.welmedor.Packet
{
    /// <summary>
    /// 报文处理基类
    /// </summary>
    public class BusinessPacketBase
    {
        private WebClient _webClient = null;

        /// <summary>
        /// Set by the completion handler; volatile so the watcher's unlocked polling loop sees the
        /// change.
        /// </summary>
        private volatile bool _bRequestIsResult;
        
        /// <summary>
        /// Set only by the watcher, under the lock, so a late completion knows to drop its result.
        /// </summary>
        private bool _bIsTimeout;
        
        private Thread _threadWatch = null;

        private HTMResponseBase _response = null;

        protected UIDevice _device = null;

        private byte[] _recvBuf;
        public byte[] RecvBuf
        {
            set{ _recvBuf = value;}
        }

        private bool _userMainInterfaceUrl = true;
        public bool UserMainInterfaceUrl
        {
            set{ _userMainInterfaceUrl = value;}
        }

        public BusinessPacketBase()
        {
        }

        /// <summary>
        /// 发送请求报文并等待应答；超时或网络错误时返回 null
        /// </summary>
        public HTMResponseBase SendRequest(HTMRequestBase request)
        {
            // State is reset on each call, so a reply from an earlier call does not carry over.
            _bRequestIsResult = false;
            _bIsTimeout = false;
            _response = null;

            global::Application.BusyView busyView = new global::Application.BusyView();
            busyView.Show("正在处理，请稍候...");

            _webClient = new WebClient();
            _webClient.UploadDataCompleted += HandleWebClientUploadDataCompleted;

            _threadWatch = new Thread(ThreadWatchWebClient);
            _threadWatch.Start();

            _webClient.UploadDataAsync(new Uri(ServiceConfig.ServerUrl), request.ToBytes());

            // Returns once the watcher has seen a result or the timeout has expired.
            _threadWatch.Join();
            busyView.Hide();
            // 等待应答处理结束
            lock (this)
            {
                return _response;
            }
        }

        private void ThreadWatchWebClient()
        {
            DateTime _dtime = DateTime.Now;

            // Spins without sleeping until the configured number of seconds after the start time.
            while (DateTime.Compare(_dtime.AddSeconds((
                ServiceConfig.RequestResponseTimeout)), DateTime.Now) > 0)
            {
                if (_bRequestIsResult)
                {
                    return;
                }
            }

            lock (this)
            {
                // Checked again under the lock, because the completion may land between the loop's
                // exit and acquiring the lock.
                if (_bRequestIsResult)
                {
                    return;
                }

                _bIsTimeout = true;

                _webClient.CancelAsync();
            }
        }

        private void HandleWebClientUploadDataCompleted(
            object sender, UploadDataCompletedEventArgs e)
        {
            lock (this)
            {
                _bRequestIsResult = true;

                if (!_bIsTimeout)
                {
                    // On an error the response stays null, but the flag above is already set, so
                    // the watcher still stops.
                    if (e.Error != null)
                    {
                        return;
                    }

                    XmlDocument _xmlDocRecv = new XmlDocument();
                    // With no resolver, external resources referenced by the reply are not
                    // fetched.
                    _xmlDocRecv.XmlResolver = null;
            
                    _xmlDocRecv.Load(new MemoryStream(e.Result));

                    _response = HTMResponseBase.CreateHTM_Response(_xmlDocRecv);

                    // Set only by derived classes; proximity monitoring is switched off only after
                    // a reply has been parsed.
                    if (_device != null)
                    {
                        _device.ProximityMonitoringEnabled = false;
                    }
                }
            }
        }
    }
}
