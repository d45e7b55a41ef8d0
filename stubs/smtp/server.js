// Stand-in for the outside SMTP server that Mail.aspx sends through: it listens on 127.0.0.1:25, offers
// STARTTLS with the certificate given on its command line, and writes each message it receives, whole,
// as one .eml file into the folder given on its command line.
// Usage: node server.js <mail folder> <key file> <certificate file>
const fs = require('fs');
const path = require('path');
const { SMTPServer } = require('smtp-server');

const [folder, key, cert] = process.argv.slice(2);
fs.mkdirSync(folder, { recursive: true });
let received = 0;

new SMTPServer({
    key: fs.readFileSync(key),
    cert: fs.readFileSync(cert),
    minVersion: 'TLSv1', // the site's Mono negotiates TLS 1.0
    ciphers: 'DEFAULT@SECLEVEL=0',
    disabledCommands: ['AUTH'],
    disableReverseLookup: true,
    onData(stream, session, callback) {
        const chunks = [];
        stream.on('data', chunk => chunks.push(chunk));
        stream.on('end', () => {
            fs.writeFileSync(path.join(folder, `${Date.now()}-${++received}.eml`), Buffer.concat(chunks));
            callback();
        });
    }
}).listen(25, '127.0.0.1', () => console.log('SMTP stand-in on 127.0.0.1:25, mail in ' + path.resolve(folder)));
