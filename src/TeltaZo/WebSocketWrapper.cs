/*
 * Wraps a ClientWebSocket as a callback-style client for text and binary messages. Connect blocks
 * for up to about two seconds while polling the socket state, then runs the connect callback on a
 * thread-pool task and starts a background receive loop. That loop builds each message from
 * 1024-byte chunks and decodes it as UTF-8. It then either hands the message to the message
 * callback on a new task or, while ReceiveMessage is waiting, stores it in a shared field that
 * ReceiveMessage polls. Sends are split into 1024-byte frames and pass through a one-slot
 * semaphore, so only one send runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TeltaZo
{
    public class WebSocketWrapper : IDisposable
    {
        /// <summary>
        /// The token taken from this source is passed to every connect, send, receive and close
        /// call on the socket.
        /// </summary>
        private readonly CancellationTokenSource cts = new CancellationTokenSource();

        /// <summary>
        /// One slot, so Send lets only one chunked send write to the socket at a time.
        /// </summary>
        private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
        private ClientWebSocket ws;
        private readonly Uri uri;
        private readonly CancellationToken ct;
        private bool disposed;
        private Action<WebSocketWrapper> onConnect;
        private Action<WebSocketWrapper, string> onMessage;
        private Action<WebSocketWrapper> onDisconnect;
        /// <summary>
        /// The flag and message below are shared between the receive loop and ReceiveMessage; while
        /// the flag is set, the next non-empty message is stored here instead of going to
        /// onMessage.
        /// </summary>
        private bool isReadingMessage;
        private string message;

        /// <summary>
        /// Reached directly only through Create, so such a wrapper sends no custom headers.
        /// </summary>
        protected WebSocketWrapper(string uri)
        {
            this.ws = new ClientWebSocket();
            this.ws.Options.KeepAliveInterval = TimeSpan.FromSeconds(20);
            this.uri = new Uri(uri);
            this.ct = this.cts.Token;
        }

        /// <summary>
        /// Headers are set here, before Connect, because ClientWebSocket options can't be changed
        /// once connecting has begun.
        /// </summary>
        public WebSocketWrapper(string uri, Dictionary<string, string> headers) : this(uri)
        {
            foreach (var header in headers)
            {
                ws.Options.SetRequestHeader(header.Key, header.Value);
            }
        }

        // Properties.
        public WebSocketState state
        {
            get
            {
                // ws is null after Dispose or after the receive loop releases the socket, and both
                // cases read as None.
                return this.ws == null ? WebSocketState.None : this.ws.State;
            }
        }
        
        public static WebSocketWrapper Create(string uri)
        {
            return new WebSocketWrapper(uri);
        }

        // Public methods.
        public WebSocketWrapper Connect()
        {
            // StartConnecting throws unless the socket is Open, so on failure neither the connect
            // callback nor the listener starts.
            this.StartConnecting();
            this.HandleOnConnect();  // Handle OnConnect by starting a new task.
            this.StartListen();  // Listen for incoming messages.
            return this;
        }

        private void StartConnecting()
        {
            Task connect = this.ws.ConnectAsync(this.uri, this.ct);  // Call ConnectAsync (which doesn't block).
            DateTime now = DateTime.Now;

            // Polls every 50 ms for at most 2000 ms; the connect task is not awaited, so success
            // is judged only by the socket state.
            while ((DateTime.Now - now).TotalMilliseconds < 2000 && this.ws.State != WebSocketState.Open)
            {
                Thread.Sleep(50);  // Wait until connection is established...
            }

            // Check state and throw if it isn't "Open".
            if (this.ws.State != WebSocketState.Open)
            {
                throw new Exception("Could not connect to websocket server.");
            }
        }

        public void Dispose()
        {
            // Set first so that the listener's finally block and Send's catch treat the later
            // socket failures as expected.
            this.disposed = true;  // Stop listening for messages.
            ClientWebSocket socket = this.ws;
            // Clearing the field before closing makes the receive loop return once its pending
            // ReceiveAsync completes, and makes SendMessage throw.
            this.ws = null;

            if (socket != null)
            {
                Task close = socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "Closing", this.ct);  // Call CloseAsync (which doesn't block).

                // Give the close handshake a moment if it has not finished yet.
                if (socket.State != WebSocketState.Closed && socket.State != WebSocketState.Aborted)
                {
                    // Waits once for 50 ms, then disposes the socket whether or not the close
                    // handshake has finished.
                    Thread.Sleep(50);
                }

                // Dispose resources.
                socket.Dispose();
            }
        }

        // Event handling.
        public WebSocketWrapper OnConnect(Action<WebSocketWrapper> onConnect)
        {
            // Each setter returns this so calls can be chained; the handler is read only when its
            // event fires.
            this.onConnect = onConnect;
            return this;
        }

        public WebSocketWrapper OnDisconnect(Action<WebSocketWrapper> onDisconnect)
        {
            this.onDisconnect = onDisconnect;
            return this;
        }

        public WebSocketWrapper OnMessage(Action<WebSocketWrapper, string> onMessage)
        {
            this.onMessage = onMessage;
            return this;
        }

        // Methods for sending messages.
        public void SendMessage(string message)
        {
            if (this.ws == null || this.ws.State != WebSocketState.Open)
            {
                throw new Exception("Connection is not open.");
            }
            // Send is async void, so this returns before the bytes are written, and later send
            // errors reach only the disconnect callback.
            this.Send(() => this.HandleSendMessage(message));
        }

        // Holds the send lock across all the awaits of one send, so that sends never overlap on
        // the socket. A send cut short by Dispose is dropped silently; any other failure is
        // reported like a lost connection.
        private async void Send(Func<Task> send)
        {
            await this.sendLock.WaitAsync();
            try
            {
                await send();
            }
            catch
            {
                if (!this.disposed)
                {
                    this.HandleOnDisconnect();
                }
            }
            finally
            {
                this.sendLock.Release();
            }
        }

        private async Task HandleSendMessage(string text)
        {
            // Checked again because the socket may have been released while this send waited for
            // the lock.
            if (this.ws == null || this.ws.State != WebSocketState.Open)
            {
                throw new Exception("Connection is not open.");
            }

            byte[] messageBytes = Encoding.UTF8.GetBytes(text);  // Gets the collection of bytes that is the encoded version of message.

            int offset = 0;
            while (messageBytes.Length > offset)
            {
                // Send chunk of data.
                int count = Math.Min(messageBytes.Length - offset, 1024);
                // For a 2500-byte message the chunks are 1024, 1024 and 452 bytes, and only the
                // last is marked as the end of the message.
                bool endOfMessage = offset + count == messageBytes.Length;
                bool sent = false;
                int attempt = 0;

                // Up to three attempts per chunk, sleeping (attempt + 1)² × 100 ms after each
                // failure: 100, 400, then 900 ms.
                while (attempt < 3 && !sent)
                {
                    // Check if a close event has happened.
                    if (this.ws.State == WebSocketState.Closed)
                    {
                        throw new Exception("Connection closed.");
                    }

                    try
                    {
                        await this.ws.SendAsync(new ArraySegment<byte>(messageBytes, offset, count), WebSocketMessageType.Text, endOfMessage, this.ct);
                        sent = true;
                        break;
                    }
                    catch
                    {
                        Thread.Sleep((attempt + 1) * (attempt + 1) * 100);
                    }
                    attempt++;
                }

                // After Dispose a chunk that failed three times is skipped and the loop moves on
                // to the next offset.
                if (!sent && !this.disposed)
                {
                    throw new Exception("Could not read.");
                }

                offset += count;
            }
        }

        public void SendBytes(byte[] bytes)
        {
            this.Send(() => this.HandleSendBytes(bytes));
        }

        private async Task HandleSendBytes(byte[] bytes)
        {
            // Unlike text sends there is no retry; any failure ends this send and is handled in
            // Send's catch.
            if (this.ws.State != WebSocketState.Open)
            {
                throw new Exception("Connection is not open.");
            }

            int offset = 0;
            while (bytes.Length > offset)
            {
                int count = Math.Min(bytes.Length - offset, 1024);
                bool endOfMessage = offset + count == bytes.Length;

                await this.ws.SendAsync(new ArraySegment<byte>(bytes, offset, count), WebSocketMessageType.Binary, endOfMessage, this.ct);
                offset += count;
            }
        }

        // Read messages.
        private async void StartListen()
        {
            // The buffer is reused for every chunk; the decoder copies each chunk's characters out
            // before the next receive.
            byte[] buffer = new byte[1024];
            try
            {
                bool closeRequested = false;
                while (this.ws != null && this.ws.State == WebSocketState.Open && !closeRequested)
                {
                    StringBuilder received = new StringBuilder();  // Initializes message.
                    Decoder decoder = Encoding.UTF8.GetDecoder();  // One decoder per message keeps characters split between chunks whole.
                    WebSocketReceiveResult result;
                    do
                    {
                        // Checked before every chunk, so a close frame or Dispose ends the loop
                        // even partway through a message.
                        if (this.ws == null || this.ws.State != WebSocketState.Open || closeRequested)
                        {
                            return;
                        }
                        result = await this.ws.ReceiveAsync(new ArraySegment<byte>(buffer), this.ct);
                        // A null field after the await means Dispose ran while the receive was
                        // pending.
                        if (this.ws == null)
                        {
                            return;
                        }
                        if (result.MessageType == WebSocketMessageType.Close)  // Check if requested close.
                        {
                            closeRequested = true;
                        }
                        else
                        {
                            // Sized for the largest character count that result.Count bytes can
                            // decode to; passing EndOfMessage flushes the decoder on the last
                            // chunk.
                            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(result.Count)];
                            received.Append(chars, 0, decoder.GetChars(buffer, 0, result.Count, chars, 0, result.EndOfMessage));  // Append chunk of text to builder.
                        }
                    }
                    while (!result.EndOfMessage);  // Check if last chunk.
                    // A close frame also reaches this call, usually with an empty builder, which
                    // HandleOnMessage drops.
                    this.HandleOnMessage(received);  // Start handling OnMessage in a new task.
                }

                if (closeRequested)
                {
                    this.HandleOnDisconnect();
                }
            }
            catch
            {
                this.HandleOnDisconnect();
            }
            finally
            {
                // After Dispose the socket has already been closed and disposed there; otherwise
                // it is released here so state reads None.
                if (!this.disposed)
                {
                    this.ReleaseSocket();
                }
            }
        }

        private void HandleOnConnect()
        {
            if (this.onConnect != null)
            {
                HandleVoidHandlers(this.CallOnConnect);
            }
        }

        private void CallOnConnect()
        {
            this.onConnect(this);  // Handle the OnConnect event.
        }

        private void HandleOnDisconnect()
        {
            if (this.onDisconnect != null)
            {
                HandleVoidHandlers(this.CallOnDisconnect);
            }
        }

        private static void HandleVoidHandlers(Action action)
        {
            // Fire-and-forget: an exception thrown by a callback stays in its task and never
            // reaches the receive loop.
            Task t = Task.Factory.StartNew(action);
        }

        private void HandleOnMessage(StringBuilder received)
        {
            string text = received.ToString();
            // Empty messages reach neither the callback nor a waiting ReceiveMessage.
            if (text == "")
            {
                return;
            }

            // A message diverted to ReceiveMessage is not passed to onMessage.
            if (this.isReadingMessage)
            {
                this.message = received.ToString();
            }
            else
            {
                if (this.onMessage != null)
                {
                    HandleVoidHandlers(() => this.onMessage(this, text));  // Handle the OnMessage event.
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread with no time limit until the receive loop stores the next
        /// non-empty text message.
        /// </summary>
        public string ReceiveMessage()
        {
            this.message = null;
            this.isReadingMessage = true;
            // Waits until the next message arrives. The flag is then cleared, and message is
            // reset to null for the next call.
            while (this.isReadingMessage && this.message == null)
            {
                Thread.Sleep(1);
            }
            this.isReadingMessage = false;
            var temp = this.message;
            this.message = null;
            return temp;
        }

        private void ReleaseSocket()
        {
            // Called only from the listener's finally block, and only when Dispose has not run.
            this.ws.Dispose();
            this.ws = null;
        }

        private void CallOnDisconnect()
        {
            this.onDisconnect(this);  // Handle the OnDisconnect event.
        }
    }
}
