#!/bin/sh
# Points the settings the programs read from ServerConfigs (%ProgramData% under Mono: /usr/share) at this machine:
# the MariaDB client tools in /usr/bin and a password account on the local MariaDB (the tools pass --port, which
# makes the MariaDB client use TCP, where root's socket login does not apply).
set -e
here=$(cd "$(dirname "$0")" && pwd)
SC="/usr/share/Solteno/Эконом Эксперт. Договоры/ServerConfigs"
mysql -e "CREATE USER IF NOT EXISTS 'costs'@'localhost' IDENTIFIED BY 'costs';
          CREATE USER IF NOT EXISTS 'costs'@'127.0.0.1' IDENTIFIED BY 'costs';
          GRANT ALL PRIVILEGES ON *.* TO 'costs'@'localhost';
          GRANT ALL PRIVILEGES ON *.* TO 'costs'@'127.0.0.1';"
install -D -m644 "$here/mysql-tools.cfg" "$SC/mysql-tools.cfg"
install -D -m644 "$here/dbconnection.cfg" "$SC/dbconnection.cfg"
echo "ServerConfigs written to $SC"
