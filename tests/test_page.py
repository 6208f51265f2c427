# Posts the contact form to the page as ./start serves it and reads what the SMTP stand-in received.
import email, email.policy, re, subprocess, sys, tempfile, time, urllib.parse, urllib.request

URL = "http://127.0.0.1:8080/Default.aspx"
log = tempfile.TemporaryFile("w+")
server = subprocess.Popen(["./start"], stdout=log, stderr=subprocess.STDOUT)
results = []


def check(name, passed):
    results.append(bool(passed))
    print(("ok   " if passed else "FAIL ") + name)


def post(**fields):
    page = urllib.request.urlopen(URL).read().decode()
    form = dict(re.findall(r'name="(__VIEWSTATE|__EVENTVALIDATION)" id="\w+" value="([^"]*)"', page))
    form.update(fields, btnEnviar="Enviar")
    return urllib.request.urlopen(URL, urllib.parse.urlencode(form).encode()).read().decode()


def cleared(page):
    return not re.search(r'<input type="text"[^>]*value=', page) and re.search(r"<textarea[^>]*>\s*</textarea>", page)


def messages():
    log.seek(0)
    return re.findall(r"-- MESSAGE FOLLOWS -+\n(.*?)-+ END MESSAGE", log.read(), re.S)


for _ in range(120):
    try:
        urllib.request.urlopen(URL)
        break
    except OSError:
        time.sleep(1)
try:
    page = post(txtNome="Ana Lúcia", txtEmail="ana@example.com", txtAssunto="Orçamento", txtMensagem="Olá")
    check("send: success note, fields cleared", "Dados enviados com sucesso, aguarde um consultor entrar em contato" in page and cleared(page))
    sent = [email.message_from_string(m, policy=email.policy.default) for m in messages()]
    check("send: one message reached the stand-in", len(sent) == 1)
    for m in sent[:1]:
        check("send: headers", (m["To"], m["From"].addresses[0].display_name, m["Reply-To"], m["Subject"])
              == ("comercial@company.example", "Ana Lúcia", "ana@example.com", "Orçamento"))
        check("send: body", m.get_content().splitlines() == ["Nome do Contato: Ana Lúcia", "E-mail do Contato: ana@example.com", "Assunto: Orçamento", "Mensagem: Olá"])

    page = post(txtNome="", txtEmail="ana@localhost", txtAssunto="", txtMensagem="")
    check("validators: three required fields and the e-mail format", all(t in page for t in ("Informe o nome.", "Informe o assunto.", "Informe a mensagem.", "E-mail inválido.")) and "Informe o e-mail." not in page)

    subprocess.run(["pkill", "-f", "aiosmtpd.handlers"])
    page = post(txtNome="Ana", txtEmail="ana@example.com", txtAssunto="Teste", txtMensagem="Olá")
    check("failed send: error note, fields cleared", "Ocorreram problemas no envio do e-mail." in page and cleared(page))
finally:
    server.terminate()
    server.wait()
print(f"{results.count(True)} passed, {results.count(False)} failed")
sys.exit(False in results)
