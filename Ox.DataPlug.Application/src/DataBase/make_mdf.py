# Writes the embedded database files (SQLite files, opened by the SQL Server Compact and SQL Server
# stand-ins) from MiroVanPlug.sql beside this script. Run once: python3 make_mdf.py
import os, sqlite3
here = os.path.dirname(os.path.abspath(__file__))
sql = open(os.path.join(here, 'MiroVanPlug.sql')).read()
for name in ('MiroVanPlug.mdf', 'MiroVanPlugLocalDB.MDF', 'MiroVanPlugSQLServer2019.MDF'):
    path = os.path.join(here, name)
    if os.path.exists(path):
        os.remove(path)
    db = sqlite3.connect(path)
    db.execute('PRAGMA page_size = 512')
    db.executescript(sql)
    db.commit()
    db.execute('VACUUM')
    db.close()
