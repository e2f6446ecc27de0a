#!/bin/sh
# Points the settings the programs read from ServerConfigs (%ProgramData% is /usr/share under Mono) at this machine:
# installs the server's samples (projects/Costs.Server/ServerConfigs: MariaDB clients in /usr/bin, 127.0.0.1:3306,
# account costs) and makes that password account on the local MariaDB. The backup and restore run the MariaDB
# clients with --port, which makes them use TCP, where root's socket login does not apply.
set -e
here=$(cd "$(dirname "$0")" && pwd)
samples="$here/../../Costs.Server/ServerConfigs"
SC="/usr/share/Solteno/Эконом Эксперт. Договоры/ServerConfigs"
mysql -e "CREATE USER IF NOT EXISTS 'costs'@'localhost' IDENTIFIED BY 'costs';
          CREATE USER IF NOT EXISTS 'costs'@'127.0.0.1' IDENTIFIED BY 'costs';
          GRANT ALL PRIVILEGES ON *.* TO 'costs'@'localhost';
          GRANT ALL PRIVILEGES ON *.* TO 'costs'@'127.0.0.1';"
mkdir -p "$SC"
for f in "$samples"/*.cfg "$samples"/*.json; do
  install -m644 "$f" "$SC/$(basename "$f")"
done
echo "ServerConfigs written to $SC"
# the client's payments import sample ("скачать пример"), where the installer puts it: the user's application data
# (~/.config under Mono), in the program's folder beside ServerConfigs' one
IN="${XDG_CONFIG_HOME:-$HOME/.config}/Solteno/$(basename "$(dirname "$SC")")/Интеграция/оплаты"
mkdir -p "$IN"
install -m644 "$here/../../../projects/Costs.Presentation/Интеграция/оплаты/ОплатыNew.xls" "$IN/ОплатыNew.xls"
echo "Payments import sample written to $IN"
