# 代替実装（スタンドイン）: 本物の AP（無線アクセスポイント）の代わりに、AP の FTP サーバ（ポート 21）だけを
# 動かす。受け取ったファイルはフォルダに残す。config_w に "create config" を受け取ると、現在の設定
# （最後に受け取った setting.conf、無ければ自分のアドレスの1行）を current.conf に書き出す。
# 使い方: /usr/bin/python3 stubs/ap_ftp.py アドレス ユーザ パスワード フォルダ（AP 1台につき1プロセス）
import os
import shutil
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

address, user, password, folder = sys.argv[1:5]


class APHandler(FTPHandler):
    def on_file_received(self, file):
        if os.path.basename(file) != "config_w":
            return
        with open(file, "rb") as received:
            if b"create config" not in received.read():
                return
        setting = os.path.join(folder, "setting.conf")
        current = os.path.join(folder, "current.conf")
        if os.path.exists(setting):
            shutil.copyfile(setting, current)
        else:
            with open(current, "w") as out:
                out.write(address + "\n")


authorizer = DummyAuthorizer()
authorizer.add_user(user, password, folder, perm="elradfmw")
APHandler.authorizer = authorizer
FTPServer((address, 21), APHandler).serve_forever()
