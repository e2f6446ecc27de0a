// The script of the web-view shell (/eed/app.js): a message the framed page posts ({ topic, messageJson }) goes to the
// server's api/webframe/msg with the session of the page's query, and the server's answer goes back to the frame.
(function () {
  var sessionId = new URLSearchParams(window.location.search).get('session');
  window.addEventListener('message', function (e) {
    var frame = document.getElementById('frame');
    if (!frame || e.source !== frame.contentWindow || !e.data || !e.data.topic) return;
    fetch('api/webframe/msg', {
      method: 'POST',
      headers: { 'Content-Type': 'application/json' },
      body: JSON.stringify({ SessionId: sessionId, Topic: e.data.topic, MessageJson: e.data.messageJson })
    }).then(function (r) { return r.json(); })
      .then(function (answer) { if (answer && answer.topic) frame.contentWindow.postMessage(answer, '*'); });
  });
})();
